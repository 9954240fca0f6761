/*
 * A WinForms panel for viewing and editing a check-order-queue program line. setData must run
 * first: it stores the entity, fills both combo boxes from fixed lists of translated options, and
 * copies the entity's numbers into the text boxes, with isEditing raised so the change handlers
 * stay quiet. After that, each text box edit sets globalTextChanged. The edit is sent to
 * validateTextbox on the ancestor four Parent levels up, cast to ProgramProcessesCC, when the box
 * validates or Return is released. Combo changes go to validateCombo on the same ancestor. Errors
 * are shown as translated validation messages, or are logged and shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Lanrarex.Ixvario.UI.ProgramLines {
    public class DF_CheckOrderQueue : SuperProgramLine {
        
        private System.Windows.Forms.Label lblD;
        /// <summary>
        /// The entity being edited. setData assigns it, and the build methods and setFields read
        /// from it, so it must be set before they run.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue checkOrderQueue;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1; 
        private System.ComponentModel.Container components = null;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbCheckOrderFor;
        private System.Windows.Forms.Label lblCheckOrderFor;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtGotoProgramlineForNoOrder;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtCheckTo;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtCheckFrom;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbCheckForOrderStatus;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtGotoProgramlineForOrder;
        private System.Windows.Forms.Label lblCheckTo;
        private System.Windows.Forms.Label lblCheckFrom;
        private System.Windows.Forms.Label lblGotoProgramlineForNoOrder;
        private System.Windows.Forms.Label lblGotoProgramlineForOrder;
        private System.Windows.Forms.Label lblCheckForOrderStatus;
        private System.Windows.Forms.Label lblDeliveryPlantId;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDeliveryPlantId;
        public DF_CheckOrderQueue() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
       
        /// <summary>
        /// The steps run in a set order. The entity is stored before the combos are built, because
        /// they read CheckOrderFor and CheckForOrderStatus from it. isEditing stays true
        /// throughout, so cbChanged ignores the values comboHelper puts into the combos.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue programLine) {
            try {
                setupHelpProvider();

                isEditing = true;
                checkOrderQueue = programLine;
                lblD.Text = this.coh.getConstText(CONSTANT_FIELD.FRIENDLY_NAME_FOR_DF_CHECK_ORDER_QUEUE_PRODUCT, this.coh.getUser().Language);

                setSuperAgitatorSpeed();
                setSuperScaleNo();
                buildCheckOrderFor();
                buildCheckForOrderStatus();

                setFields();
            }
            catch (Exception ex) {
                // A DataValidatingException, thrown directly or wrapped as the inner exception,
                // gets the translated validation message. Any other exception is logged with its
                // stack trace and shown raw.
                if (ex != null && ex is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message +"\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally {
                // setFields writes to the text boxes, which fires txtChanged and sets
                // globalTextChanged. Clearing it here keeps the first Validating from sending the
                // unchanged loaded values to the validator.
                this.isEditing = false;
                this.globalTextChanged = false;
            }
        }
        private void setupHelpProvider() {
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }
        /// <summary>
        /// Each entity value is shown with ToString. An exception here is handled locally, so
        /// setData carries on to its finally block.
        /// </summary>
        private void setFields() {
            try {
                txtDeliveryPlantId.Text = this.checkOrderQueue.DeliveryPlantId.ToString();
                txtGotoProgramlineForOrder.Text = this.checkOrderQueue.GotoProgramlineForOrder.ToString();
                txtGotoProgramlineForNoOrder.Text = this.checkOrderQueue.GotoProgramlineForNoOrder.ToString();
                txtCheckFrom.Text = this.checkOrderQueue.CheckFrom.ToString(); 
                txtCheckTo.Text = this.checkOrderQueue.CheckTo.ToString();
            }
            catch (Exception ex) {
                if (ex != null && ex is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Each entry pairs an enum value as the key with its translated text as the value, looked
        /// up by the enum name in the user's language. The order of the Add calls is the order of
        /// the drop-down list.
        /// </summary>
        private void buildCheckOrderFor() {
            ArrayList dataSource = new ArrayList();
            dataSource.Add(new DictionaryEntry(DF_DELIVERY_FOR.BOTH, 
                    coh.getConstText(DF_DELIVERY_FOR.BOTH.ToString(), this.coh.getUser().Language)));
            dataSource.Add(new DictionaryEntry(DF_DELIVERY_FOR.GATE, 
                    coh.getConstText(DF_DELIVERY_FOR.GATE.ToString(), this.coh.getUser().Language)));
            dataSource.Add(new DictionaryEntry(DF_DELIVERY_FOR.MIXER, 
                    coh.getConstText(DF_DELIVERY_FOR.MIXER.ToString(), this.coh.getUser().Language)));

            // The entry to select is found by comparing the entity's CheckOrderFor, as a string,
            // with each entry key's string.
            comboHelper(cbCheckOrderFor, dataSource, this.checkOrderQueue.CheckOrderFor.ToString());
        }
        /// <summary>
        /// Built the same way as the check-order-for list, with three order-status options matched
        /// against CheckForOrderStatus.
        /// </summary>
        private void buildCheckForOrderStatus() {
            ArrayList dataSource = new ArrayList();
            dataSource.Add(new DictionaryEntry(DF_ORDER_FOR.FUTURE_OLD_ONLY, 
                    coh.getConstText(DF_ORDER_FOR.FUTURE_OLD_ONLY.ToString(), this.coh.getUser().Language)));
            dataSource.Add(new DictionaryEntry(DF_ORDER_FOR.CURRENT_ONLY, 
                coh.getConstText(DF_ORDER_FOR.CURRENT_ONLY.ToString(), this.coh.getUser().Language)));
            dataSource.Add(new DictionaryEntry(DF_ORDER_FOR.FUTURE_CURRENT_OLD, 
                    coh.getConstText(DF_ORDER_FOR.FUTURE_CURRENT_OLD.ToString(), this.coh.getUser().Language)));
            
            comboHelper(cbCheckForOrderStatus, dataSource, this.checkOrderQueue.CheckForOrderStatus.ToString());
        }
        /// <summary>
        /// Binds the list to the combo's drop-down and selects the entry whose key matches key.
        /// DisplayMember and ValueMember are both "Value", so the combo's value is the translated
        /// text, not the enum.
        /// </summary>
        private void comboHelper(MultiColumnCombo comboBox, ArrayList dataSource, string key) {
            try {
                comboBox.DropDownList.DataSource = dataSource;

                comboBox.DropDownList.DisplayMember = "Value";
                comboBox.DropDownList.ValueMember = "Value";
                // RetrieveStructure creates columns from the DictionaryEntry items. The first
                // column is hidden and the second is widened to the combo's width, so the list
                // shows only the text.
                comboBox.DropDownList.RetrieveStructure();
                comboBox.DropDownList.Columns[1].Width = comboBox.Width;
                comboBox.DropDownList.Columns[0].Visible = false;
                
                ArrayList arl = (ArrayList)comboBox.DropDownList.DataSource;
                for (int i = 0; i < arl.Count; i++) {
                    DictionaryEntry de = (DictionaryEntry)arl[i];

                    // Example: if the entity holds GATE, key is "GATE". That matches the second
                    // entry at i = 1, so the combo shows GATE's translated text. If no key
                    // matches, the combo value is not set.
                    if (key == de.Key.ToString()) {
                        comboBox.Value = ((DictionaryEntry)((ArrayList)comboBox.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex) {
                if (ex != null && ex is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        } 
        //-----------------------------------------
        // Events for user controls on this screen
        //-----------------------------------------
        private void txtChanged(object sender, System.EventArgs e) {
            // Marks an edit as waiting for validation. The Validating and KeyUp handlers only act
            // while this is true.
            globalTextChanged = true;
        }   
        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // allowedKeyPress comes from the base class. Any character not in it is swallowed by
            // marking the key press handled. This handler is also attached to the panel itself.
            if (!allowedKeyPress.Contains(e.KeyChar)) {
                e.Handled = true;
            } 
        }
        private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Validation runs only if text changed since the last validation. The text, the sender
            // and the CancelEventArgs are passed, with null for the key arguments. If the ancestor
            // four levels up is not a ProgramProcessesCC, the cast throws and the error goes to
            // the generic message branch.
            if (globalTextChanged) {
                try {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(
                        ((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex) {
                    if (ex != null && ex is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally {
                    // Clearing the flag in finally means each edit is validated once, even when
                    // validateTextbox throws.
                    globalTextChanged = false;
                }
            }
        }
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Releasing Return with an edit pending validates straight away. The KeyEventArgs is
            // passed with null for the cancel arguments. The flag is then cleared, so leaving the
            // box afterwards does not validate the same text again.
            if (globalTextChanged && (e.KeyCode == System.Windows.Forms.Keys.Return
                || e.KeyCode == System.Windows.Forms.Keys.Return)) {
                try {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(
                        ((AdvTextBox)sender).Text, sender, e, null);
                }
                catch (Exception ex) {
                    if (ex != null && ex is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally {
                    globalTextChanged = false;
                }
            }
        }
        /// <summary>
        /// Attached to TextChanged of both combos.
        /// </summary>
        private void cbChanged(object sender, System.EventArgs e) {
            // The guard skips changes made while setData fills the combos. It also skips any combo
            // change raised while validateCombo is still running, which stops that call from
            // re-entering itself.
            if (!isEditing) {
                try {
                    isEditing = true;
                    
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception ex) {
                    if(ex != null && ex is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message +"\nStackTrace: "+ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally {
                    // Reset in finally, so a failed validation does not leave every later combo
                    // change ignored.
                    isEditing = false;
                } 
            }
        } 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit dispose and only when it
            // was created. Base cleanup runs in both cases.
            if(disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout cbCheckForOrderStatus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbCheckOrderFor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.lblD = new System.Windows.Forms.Label();
            this.cbCheckOrderFor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblCheckOrderFor = new System.Windows.Forms.Label();
            this.txtGotoProgramlineForNoOrder = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtCheckTo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtCheckFrom = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.cbCheckForOrderStatus = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtGotoProgramlineForOrder = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblCheckTo = new System.Windows.Forms.Label();
            this.lblCheckFrom = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblGotoProgramlineForNoOrder = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblGotoProgramlineForOrder = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtDeliveryPlantId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblCheckForOrderStatus = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblDeliveryPlantId = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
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
            this.lblD.Text = "Check order queue";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbCheckOrderFor
            // 
            this.cbCheckOrderFor.BackColor = System.Drawing.SystemColors.Window;
            this.cbCheckOrderFor.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbCheckOrderFor.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbCheckOrderFor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHe" +
                "aders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbCheckOrderFor.DesignTimeLayout = cbCheckOrderFor_DesignTimeLayout;
            this.cbCheckOrderFor.DisplayMember = "";
            this.cbCheckOrderFor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbCheckOrderFor.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbCheckOrderFor.Location = new System.Drawing.Point(240, 32);
            this.cbCheckOrderFor.Name = "cbCheckOrderFor";
            this.cbCheckOrderFor.Size = new System.Drawing.Size(120, 20);
            this.cbCheckOrderFor.TabIndex = 0;
            this.cbCheckOrderFor.Tag = "lblCheckOrderFor";
            this.cbCheckOrderFor.ValueMember = "";
            this.cbCheckOrderFor.TextChanged += new System.EventHandler(this.cbChanged);
            // 
            // lblCheckOrderFor
            // 
            this.lblCheckOrderFor.AutoSize = true;
            this.lblCheckOrderFor.Location = new System.Drawing.Point(32, 32);
            this.lblCheckOrderFor.Name = "lblCheckOrderFor";
            this.lblCheckOrderFor.Size = new System.Drawing.Size(82, 16);
            this.lblCheckOrderFor.TabIndex = 244;
            this.lblCheckOrderFor.Text = "Check order for";
            // 
            // txtGotoProgramlineForNoOrder
            // 
            this.txtGotoProgramlineForNoOrder.Location = new System.Drawing.Point(240, 128);
            this.txtGotoProgramlineForNoOrder.MaxLength = 0;
            this.txtGotoProgramlineForNoOrder.Name = "txtGotoProgramlineForNoOrder";
            this.txtGotoProgramlineForNoOrder.Size = new System.Drawing.Size(120, 20);
            this.txtGotoProgramlineForNoOrder.TabIndex = 4;
            this.txtGotoProgramlineForNoOrder.Tag = "lblGotoProgramlineForNoOrder";
            this.txtGotoProgramlineForNoOrder.Text = "";
            this.txtGotoProgramlineForNoOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGotoProgramlineForNoOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtGotoProgramlineForNoOrder.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtGotoProgramlineForNoOrder.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtGotoProgramlineForNoOrder.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // txtCheckTo
            // 
            this.txtCheckTo.Location = new System.Drawing.Point(240, 176);
            this.txtCheckTo.MaxLength = 0;
            this.txtCheckTo.Name = "txtCheckTo";
            this.txtCheckTo.Size = new System.Drawing.Size(120, 20);
            this.txtCheckTo.TabIndex = 6;
            this.txtCheckTo.Tag = "lblCheckTo";
            this.txtCheckTo.Text = "";
            this.txtCheckTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCheckTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtCheckTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtCheckTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtCheckTo.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // txtCheckFrom
            // 
            this.txtCheckFrom.Location = new System.Drawing.Point(240, 152);
            this.txtCheckFrom.MaxLength = 0;
            this.txtCheckFrom.Name = "txtCheckFrom";
            this.txtCheckFrom.Size = new System.Drawing.Size(120, 20);
            this.txtCheckFrom.TabIndex = 5;
            this.txtCheckFrom.Tag = "lblCheckFrom";
            this.txtCheckFrom.Text = "";
            this.txtCheckFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCheckFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtCheckFrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtCheckFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtCheckFrom.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // cbCheckForOrderStatus
            // 
            this.cbCheckForOrderStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cbCheckForOrderStatus.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbCheckForOrderStatus.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbCheckForOrderStatus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHe" +
                "aders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbCheckForOrderStatus.DesignTimeLayout = cbCheckForOrderStatus_DesignTimeLayout;
            this.cbCheckForOrderStatus.DisplayMember = "";
            this.cbCheckForOrderStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbCheckForOrderStatus.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbCheckForOrderStatus.Location = new System.Drawing.Point(240, 80);
            this.cbCheckForOrderStatus.Name = "cbCheckForOrderStatus";
            this.cbCheckForOrderStatus.Size = new System.Drawing.Size(120, 20);
            this.cbCheckForOrderStatus.TabIndex = 2;
            this.cbCheckForOrderStatus.Tag = "lblCheckForOrderStatus";
            this.cbCheckForOrderStatus.ValueMember = "";
            this.cbCheckForOrderStatus.TextChanged += new System.EventHandler(this.cbChanged);
            // 
            // txtGotoProgramlineForOrder
            // 
            this.txtGotoProgramlineForOrder.Location = new System.Drawing.Point(240, 104);
            this.txtGotoProgramlineForOrder.MaxLength = 0;
            this.txtGotoProgramlineForOrder.Name = "txtGotoProgramlineForOrder";
            this.txtGotoProgramlineForOrder.Size = new System.Drawing.Size(120, 20);
            this.txtGotoProgramlineForOrder.TabIndex = 3;
            this.txtGotoProgramlineForOrder.Tag = "lblGotoProgramlineForOrder";
            this.txtGotoProgramlineForOrder.Text = "";
            this.txtGotoProgramlineForOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGotoProgramlineForOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtGotoProgramlineForOrder.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtGotoProgramlineForOrder.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtGotoProgramlineForOrder.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // lblCheckTo
            // 
            this.lblCheckTo.AutoSize = true;
            this.lblCheckTo.Location = new System.Drawing.Point(32, 176);
            this.lblCheckTo.Name = "lblCheckTo";
            this.lblCheckTo.Size = new System.Drawing.Size(49, 16);
            this.lblCheckTo.TabIndex = 225;
            this.lblCheckTo.Text = "Check to";
            // 
            // lblCheckFrom
            // 
            this.lblCheckFrom.AutoSize = true;
            this.lblCheckFrom.Location = new System.Drawing.Point(32, 152);
            this.lblCheckFrom.Name = "lblCheckFrom";
            this.lblCheckFrom.Size = new System.Drawing.Size(62, 16);
            this.lblCheckFrom.TabIndex = 223;
            this.lblCheckFrom.Text = "Check from";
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
            // lblGotoProgramlineForNoOrder
            // 
            this.lblGotoProgramlineForNoOrder.AutoSize = true;
            this.lblGotoProgramlineForNoOrder.Location = new System.Drawing.Point(32, 128);
            this.lblGotoProgramlineForNoOrder.Name = "lblGotoProgramlineForNoOrder";
            this.lblGotoProgramlineForNoOrder.Size = new System.Drawing.Size(153, 16);
            this.lblGotoProgramlineForNoOrder.TabIndex = 221;
            this.lblGotoProgramlineForNoOrder.Text = "Goto programline for no order";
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
            // lblGotoProgramlineForOrder
            // 
            this.lblGotoProgramlineForOrder.AutoSize = true;
            this.lblGotoProgramlineForOrder.Location = new System.Drawing.Point(32, 104);
            this.lblGotoProgramlineForOrder.Name = "lblGotoProgramlineForOrder";
            this.lblGotoProgramlineForOrder.Size = new System.Drawing.Size(137, 16);
            this.lblGotoProgramlineForOrder.TabIndex = 219;
            this.lblGotoProgramlineForOrder.Text = "Goto programline for order";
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
            this.txtDeliveryPlantId.Location = new System.Drawing.Point(240, 56);
            this.txtDeliveryPlantId.MaxLength = 0;
            this.txtDeliveryPlantId.Name = "txtDeliveryPlantId";
            this.txtDeliveryPlantId.Size = new System.Drawing.Size(120, 20);
            this.txtDeliveryPlantId.TabIndex = 1;
            this.txtDeliveryPlantId.Tag = "lblDeliveryPlantId";
            this.txtDeliveryPlantId.Text = "";
            this.txtDeliveryPlantId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeliveryPlantId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDeliveryPlantId.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtDeliveryPlantId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtDeliveryPlantId.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // lblCheckForOrderStatus
            // 
            this.lblCheckForOrderStatus.AutoSize = true;
            this.lblCheckForOrderStatus.Location = new System.Drawing.Point(32, 80);
            this.lblCheckForOrderStatus.Name = "lblCheckForOrderStatus";
            this.lblCheckForOrderStatus.Size = new System.Drawing.Size(115, 16);
            this.lblCheckForOrderStatus.TabIndex = 217;
            this.lblCheckForOrderStatus.Text = "Check for order status";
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
            // lblDeliveryPlantId
            // 
            this.lblDeliveryPlantId.AutoSize = true;
            this.lblDeliveryPlantId.Location = new System.Drawing.Point(32, 56);
            this.lblDeliveryPlantId.Name = "lblDeliveryPlantId";
            this.lblDeliveryPlantId.Size = new System.Drawing.Size(85, 16);
            this.lblDeliveryPlantId.TabIndex = 213;
            this.lblDeliveryPlantId.Text = "Delivery plant id";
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
            // DF_CheckOrderQueue
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cbCheckOrderFor);
            this.Controls.Add(this.lblCheckOrderFor);
            this.Controls.Add(this.txtGotoProgramlineForNoOrder);
            this.Controls.Add(this.txtCheckTo);
            this.Controls.Add(this.txtCheckFrom);
            this.Controls.Add(this.cbCheckForOrderStatus);
            this.Controls.Add(this.txtGotoProgramlineForOrder);
            this.Controls.Add(this.lblCheckTo);
            this.Controls.Add(this.lblCheckFrom);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lblGotoProgramlineForNoOrder);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblGotoProgramlineForOrder);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtDeliveryPlantId);
            this.Controls.Add(this.lblCheckForOrderStatus);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblDeliveryPlantId);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblD);
            this.Name = "DF_CheckOrderQueue";
            this.Size = new System.Drawing.Size(376, 712);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.ResumeLayout(false);

        }
        #endregion
    }
} 
