/*
 * Shows the fields of one synchronization entity and edits them. setData stores the entity, binds
 * the scale and agitator speed combos to lists prepared by setSuperScaleNo and
 * setSuperAgitatorSpeed, and copies the numeric values into text boxes. All of this runs with
 * isEditing set, so loading is not taken for a user edit. After loading, a combo text change goes
 * to setScaleNo or setDigitalAgitatorSpeed. A text box change only sets globalTextChanged. That
 * flag is acted on at focus loss or on Enter by passing the text to the ProgramProcessesCC four
 * parents up. Every method catches its own exceptions with the same three-way report, so a failing
 * step does not stop its caller.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using Janus.Windows.GridEX;

using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using System.Resources;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// Settings panel for one synchronization program line. It edits the fields of the synchro
    /// entity passed to setData. User edits are sent to the enclosing ProgramProcessesCC for
    /// validation.
    /// </summary>
    public class Synchronization : SuperProgramLine
    {
        #region PRIVATE MEMBER VARIABLES
        /// <summary>
        /// Header strip docked at the top. Its only child is the title label lblM, which fills it.
        /// </summary>
        private Panel pnlProgramLineCC;
        /// <summary>
        /// lbl1 to lbl6 show the row numbers 1 to 6, placed left of each field's caption.
        /// </summary>
        private Label lbl2;
        private Label lbl1;
        /// <summary>
        /// The entity being edited, null until setData runs. BuildScaleCombo,
        /// BuildAgitatorSpeedCombo and setFields all read it, so none of them may run before the
        /// assignment in setData.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization synchro;
        private Label lblSetRefNo;

        private Label lblWaitForRefNo;
        /// <summary>
        /// Limited by the designer to two typed characters. The process controller and analog speed
        /// boxes allow three.
        /// </summary>
        private AdvTextBox txtSetRefNoSynchronization;
        private AdvTextBox txtWaitForRefNoSynchronization;
        private Label lblM;
        private Label lblProcessControllerNo;
        private AdvTextBox txtProcessControllerNo;
        private Label lbl3;
        /// <summary>
        /// Its Value is the displayed text of the chosen entry, not its key, because ValueMember is
        /// set to "Value" in BuildAgitatorSpeedCombo.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
        private AdvTextBox txtAnalogAgitatorSpeed;
        private Label lblAnalogAgitatorSpeed;
        private Label lblDigitalAgitatorSpeed;
        private Label lbl5;
        private Label lbl6;
        /// <summary>
        /// Its Value is the key of the chosen entry, because ValueMember is set to "Key" in
        /// BuildScaleCombo.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
        private Label lbl4;
        private Label lblScaleNo;

        System.ComponentModel.Container components = null;
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Only creates and lays out the controls. The panel shows no data until setData is called.
        /// </summary>
        public Synchronization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Can be called again with another entity. Each call rebinds both combos and refills every
        /// text box, and the enable state of the scale and speed inputs is worked out afresh.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization programLine)
        {
            try
            {
                // Sets the F1 help keyword before any data is loaded, so help is available even if
                // loading fails.
                setupHelpProvider();
                // isEditing stays true while the controls are filled. This makes the combo
                // TextChanged handlers ignore the programmatic changes, so filling the panel does
                // not write back into the entity.
                isEditing = true;
                // Stored before the builders run, because they read synchro to find the entry to
                // select.
                synchro = programLine;

                //Set form data
                lblM.Text = coh.getConstText(CLIENT_LANGUAGE.SYNCHRONIZATION, coh.getUser().Language);

                // These two calls stay ahead of BuildScaleCombo and BuildAgitatorSpeedCombo,
                // because those methods bind scaleNoList and agitatorSpeedList.
                setSuperAgitatorSpeed();
                setSuperScaleNo();

                // BuildScaleCombo, BuildAgitatorSpeedCombo and setFields each catch and report
                // their own errors. For example, a null entity gives one error box from setFields,
                // while the remaining steps still run and this catch block is never reached.
                BuildScaleCombo();
                BuildAgitatorSpeedCombo();

                // The text boxes are filled after the combos. Their TextChanged sets
                // globalTextChanged, which the finally block clears again.
                setFields();

                //translate measurement unit
                setPlantTypeTextToLabel(lblAnalogAgitatorSpeed);
                setPlantTypeTextToLabel(lblDigitalAgitatorSpeed);


            }
             //catchException
            catch (Exception ex)
            {
                // A DataValidatingException, thrown directly or wrapped as the InnerException, is
                // shown translated to the user. Any other exception is logged with its stack trace
                // and shown in a plain error box.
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
                    // The log gets both the message and the stack trace. The user sees only the
                    // message.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Both flags are reset even on failure. Otherwise the handlers would stay blocked,
                // or loading would look like a user edit that needs validation.
                isEditing = false;
                globalTextChanged = false;
            }
        }

        /// <summary>
        /// Help
        /// </summary>
        private void setupHelpProvider()
        {
            // Links F1 help for this panel to the given help page keyword.
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        /// <summary>
        /// Binds the scale list to the combo and selects the entry whose key matches
        /// synchro.ScaleId.
        /// </summary>
        private void BuildScaleCombo()
        {
            try
            {
                // The list is later cast to ArrayList and its items to DictionaryEntry. A list of
                // any other shape throws, and the error is reported by the catch below.
                cbScaleNo.DropDownList.DataSource = scaleNoList;

                cbScaleNo.DropDownList.DisplayMember = "Value";
                // With Key as the value member, cbScaleNo.Value holds the scale key, and the text
                // the user sees comes from the Value column.
                cbScaleNo.DropDownList.ValueMember = "Key";

                // On a sampling plant with no scales, the scale combo and both agitator speed
                // inputs are disabled. The method returns before the columns are built, so no
                // scale is selected.
                if (coh.Plant_type == PLANT_TYPE.SAMPLING && scaleNoList.Count == 0)
                {
                    cbScaleNo.Enabled = false;
                    txtAnalogAgitatorSpeed.Enabled = false;
                    cbDigitalAgitatorSpeed.Enabled = false;
                    return;
                }
                else 
                {
                    // Re-enabling here matters when setData is called again: an earlier call for
                    // an empty sampling list may have disabled these controls.
                    cbScaleNo.Enabled = true;
                    txtAnalogAgitatorSpeed.Enabled = true;
                    cbDigitalAgitatorSpeed.Enabled = true;
                }
                // RetrieveStructure builds the columns from the DictionaryEntry items. Column 0 is
                // Key and column 1 is Value, so the key is hidden and the value fills the combo
                // width.
                cbScaleNo.DropDownList.RetrieveStructure();
                cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
                cbScaleNo.DropDownList.Columns[0].Visible = false;

                // Read back from the drop-down's data source, so the loop walks the same list the
                // combo shows.
                ArrayList list = (ArrayList)cbScaleNo.DropDownList.DataSource;
                for (int i = 0; i < list.Count; i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)list[i];
                    // Both sides are compared as strings, so ScaleId 3 matches a key of "3"
                    // whatever the key's type. If no key matches, the combo value is left as it
                    // was.
                    if (synchro.ScaleId.ToString() == string.Concat(entry.Key))
                    {
                        // This runs inside setData while isEditing is true, so the resulting
                        // TextChanged does not reach setScaleNo.
                        cbScaleNo.Value = ((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
                        // Only the first matching key is selected if keys repeat.
                        break;
                    }
                }

            }
            //catchException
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies the numeric entity fields into the text boxes as plain ToString text.
        /// </summary>
        private void setFields()
        {
            try
            {
                // MaxLength limits only typing, so a stored value longer than the box's limit is
                // still shown in full.
                txtSetRefNoSynchronization.Text = synchro.SetRefNo.ToString();
                txtWaitForRefNoSynchronization.Text = synchro.WaitForRefNo.ToString();
                txtProcessControllerNo.Text = synchro.ProcessControllerNo.ToString();
                // Filled even when BuildScaleCombo has just disabled this box, so the stored speed
                // stays visible.
                txtAnalogAgitatorSpeed.Text = synchro.AnalogAgitatorSpeed.ToString();
            }
             //catchException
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Binds the agitator speed list and selects the entry whose key matches
        /// synchro.DigitalAgitatorSpeed.
        /// </summary>
        private void BuildAgitatorSpeedCombo()
        {
            try
            {
                // Unlike the scale combo, this combo is never disabled here. Its enable state is
                // set only by BuildScaleCombo, which setData calls first.
                cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList; 

                cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                // ValueMember is "Value" here, unlike the scale combo, so the combo value is the
                // displayed text and not the key.
                cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";

                // Builds Key and Value columns from the DictionaryEntry items. The key column is
                // hidden and the text column fills the combo width.
                cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
                cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
                cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList list = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;
                for (int i = 0; i < list.Count; i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)list[i];
                    // The match is made on the key, but the displayed Value is assigned. For
                    // example, a speed of 2 finds key "2" and sets that entry's text.
                    if (synchro.DigitalAgitatorSpeed.ToString() == string.Concat(entry.Key))
                    {
                        cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        // Stops at the first key match. With no match, the combo keeps its
                        // previous value.
                        break;
                    }
                }
            }
             //catchException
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only user changes reach setScaleNo. isEditing blocks programmatic changes and also
        /// re-entry caused by the handler's own updates.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    // Set before forwarding, so any combo text change made while setScaleNo runs
                    // comes back here and is ignored.
                    isEditing = true;
                    this.setScaleNo(sender, e);
                }
                //catchException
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
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared in finally, so a failed update does not leave both combos blocked
                    // for later user changes.
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Same guard as the scale combo, forwarding to setDigitalAgitatorSpeed.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    // Forwards with the sender and args unchanged. The combo's current text is
                    // read by setDigitalAgitatorSpeed, not passed here.
                    this.setDigitalAgitatorSpeed(sender, e);
                }
                //catchException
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
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Runs on focus loss for every numeric text box. Text is validated only if it changed
        /// since the last validation.
        /// </summary>
        private void txtValidating(object sender, CancelEventArgs e)
        {
            // No edit since the last validation means nothing to check. Tabbing through unchanged
            // boxes makes no validateTextbox calls.
            if (globalTextChanged)
            {
                // The cast assumes this panel sits exactly four parents below a
                // ProgramProcessesCC. In any other hierarchy the cast throws, and the catch below
                // reports that as a general error.
                try
                {
                    ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)(this.Parent.Parent.Parent.Parent)).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                //catchException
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
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // The flag is cleared even when validation fails, so the same text is not
                    // validated again when focus leaves.
                    globalTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Lets the user confirm a value with Enter without leaving the field. The key args are
        /// passed and the cancel args are null, the reverse of txtValidating.
        /// </summary>
        private void txtKeyUp(object sender, KeyEventArgs e)
        {
            // Key releases are checked only while an edit is pending. Any key other than Return
            // leaves globalTextChanged set for the next focus loss.
            if (globalTextChanged)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)(this.Parent.Parent.Parent.Parent)).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    //catchException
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
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Clearing the flag here means the following focus loss does not validate
                        // the same value a second time.
                        globalTextChanged = false;
                    }
                }
            }
        }

        #endregion

        #region COMPONENT DESIGNER GENERATED CODE

        /// <summary>
        /// Designer layout. Each of the four AdvTextBoxes gets the same four handlers: KeyPress
        /// filtering, Validating, KeyUp and the shared TextChanged. The two combos get only their
        /// own TextChanged. Each input's Tag holds the name of its caption label, and TabIndex runs
        /// 0 to 5 down the rows.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblM = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.txtSetRefNoSynchronization = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblWaitForRefNo = new System.Windows.Forms.Label();
            this.txtWaitForRefNoSynchronization = new Lanrarex.Ixvario.UI.Data.AdvTextBox();            
            this.lblProcessControllerNo = new System.Windows.Forms.Label();
            this.txtProcessControllerNo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lblSetRefNo = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblM);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 88;
            // 
            // lblM
            // 
            this.lblM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblM.Location = new System.Drawing.Point(0, 0);
            this.lblM.Name = "lblM";
            this.lblM.Size = new System.Drawing.Size(376, 24);
            this.lblM.TabIndex = 1000;
            this.lblM.Text = "Synchronization";
            this.lblM.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // txtSetRefNoSynchronization
            // 
            this.txtSetRefNoSynchronization.Location = new System.Drawing.Point(240, 32);
            this.txtSetRefNoSynchronization.MaxLength = 2;
            this.txtSetRefNoSynchronization.Name = "txtSetRefNoSynchronization";
            this.txtSetRefNoSynchronization.Size = new System.Drawing.Size(120, 20);
            this.txtSetRefNoSynchronization.TabIndex = 0;
            this.txtSetRefNoSynchronization.Tag = "lblSetRefNo";
            this.txtSetRefNoSynchronization.Text = "";
            this.txtSetRefNoSynchronization.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSetRefNoSynchronization.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtSetRefNoSynchronization.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtSetRefNoSynchronization.KeyUp += this.txtKeyUp;
            this.txtSetRefNoSynchronization.TextChanged += new System.EventHandler(this.txtSetRefNoSynchronization_TextChanged);
            // 
            // lblWaitForRefNo
            //             
            this.lblWaitForRefNo.AutoSize = true;
            this.lblWaitForRefNo.Location = new System.Drawing.Point(32, 56);
            this.lblWaitForRefNo.Name = "lblWaitForRefNo";
            this.lblWaitForRefNo.Size = new System.Drawing.Size(78, 16);
            this.lblWaitForRefNo.TabIndex = 94;
            this.lblWaitForRefNo.Text = "Wait for ref no.";
            // 
            // txtWaitForRefNoSynchronization
            // 
            this.txtWaitForRefNoSynchronization.Location = new System.Drawing.Point(240, 56);
            this.txtWaitForRefNoSynchronization.MaxLength = 2;
            this.txtWaitForRefNoSynchronization.Name = "txtWaitForRefNoSynchronization";
            this.txtWaitForRefNoSynchronization.Size = new System.Drawing.Size(120, 20);
            this.txtWaitForRefNoSynchronization.TabIndex = 1;
            this.txtWaitForRefNoSynchronization.Tag = "lblWaitForRefNo";
            this.txtWaitForRefNoSynchronization.Text = "";
            this.txtWaitForRefNoSynchronization.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaitForRefNoSynchronization.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtWaitForRefNoSynchronization.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtWaitForRefNoSynchronization.KeyUp += this.txtKeyUp;
            this.txtWaitForRefNoSynchronization.TextChanged += new System.EventHandler(this.txtSetRefNoSynchronization_TextChanged);
            // 
            // lblProcessControllerNo
            // 
            this.lblProcessControllerNo.AutoSize = true;
            this.lblProcessControllerNo.Location = new System.Drawing.Point(32, 80);
            this.lblProcessControllerNo.Name = "lblProcessControllerNo";
            this.lblProcessControllerNo.Size = new System.Drawing.Size(110, 16);
            this.lblProcessControllerNo.TabIndex = 97;            
            this.lblProcessControllerNo.Text = "Process controller no";
            // 
            // txtProcessControllerNo
            // 
            this.txtProcessControllerNo.Location = new System.Drawing.Point(240, 80);
            this.txtProcessControllerNo.MaxLength = 3;
            this.txtProcessControllerNo.Name = "txtProcessControllerNo";
            this.txtProcessControllerNo.Size = new System.Drawing.Size(120, 20);
            this.txtProcessControllerNo.TabIndex = 2;
            this.txtProcessControllerNo.Tag = "lblProcessControllerNo";
            this.txtProcessControllerNo.Text = "";
            this.txtProcessControllerNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcessControllerNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtProcessControllerNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtProcessControllerNo.KeyUp += this.txtKeyUp;
            this.txtProcessControllerNo.TextChanged += new System.EventHandler(this.txtSetRefNoSynchronization_TextChanged);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 96;
            this.lbl3.Text = "3";
            // 
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Bottom;
            this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 128);
            this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalAgitatorSpeed.TabIndex = 4;
            this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.ValueMember = "";
            this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
            // 
            // txtAnalogAgitatorSpeed
            // 
            this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 152);
            this.txtAnalogAgitatorSpeed.MaxLength = 3;
            this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogAgitatorSpeed.TabIndex = 5;
            this.txtAnalogAgitatorSpeed.Tag = "lblAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Text = "";
            this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtAnalogAgitatorSpeed.KeyUp += this.txtKeyUp;
            this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtSetRefNoSynchronization_TextChanged);
            // 
            // lblAnalogAgitatorSpeed
            // 
            this.lblAnalogAgitatorSpeed.AutoSize = true;
            this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 152);
            this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
            this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(127, 16);
            this.lblAnalogAgitatorSpeed.TabIndex = 120;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 128);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
            this.lblDigitalAgitatorSpeed.TabIndex = 119;
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 121;
            this.lbl5.Text = "5";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 122;
            this.lbl6.Text = "6";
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
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Bottom;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 104);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 3;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 125;
            this.lbl4.Text = "4";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 104);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 124;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lblSetRefNo
            // 
            this.lblSetRefNo.AutoSize = true;
            this.lblSetRefNo.Location = new System.Drawing.Point(32, 32);
            this.lblSetRefNo.Name = "lblSetRefNo";
            this.lblSetRefNo.Size = new System.Drawing.Size(59, 16);
            this.lblSetRefNo.TabIndex = 91;
            this.lblSetRefNo.Text = "Set ref. no.";
            // 
            // Synchronization
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lblProcessControllerNo);
            this.Controls.Add(this.txtProcessControllerNo);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lblWaitForRefNo);
            this.Controls.Add(this.txtWaitForRefNoSynchronization);
            this.Controls.Add(this.txtSetRefNoSynchronization);
            this.Controls.Add(this.lblSetRefNo);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Name = "Synchronization";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);}

        #endregion
        /// <summary>
        /// Shared KeyPress filter for the numeric text boxes. Any character not in allowedKeyPress
        /// is swallowed, so editing keys such as Backspace work only if that list contains them.
        /// </summary>
        private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
        {
            // allowedKeyPress decides every character, including control characters, that reaches
            // the four numeric boxes.
            if (!(allowedKeyPress.Contains(e.KeyChar)))
            {
                // Marking the event handled stops the character from being inserted. The box text
                // and globalTextChanged stay unchanged.
                e.Handled = true;
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose call, not from the
            // finalizer path, where disposing is false.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base call is made in both cases. Control disposal also releases the child
            // controls added in InitializeComponent.
            base.Dispose( disposing );
        }
        #region EVENTHANDLERS

        /// <summary>
        /// One handler shared by all four text boxes. It only marks that a user edit is pending;
        /// txtValidating and txtKeyUp act on it.
        /// </summary>
        private void txtSetRefNoSynchronization_TextChanged(object sender, EventArgs e)
        {
            // Also fires for the programmatic text set in setFields. setData clears the flag
            // afterwards, so only edits made after loading trigger validation.
            globalTextChanged = true;
        }

        #endregion
    }
}
