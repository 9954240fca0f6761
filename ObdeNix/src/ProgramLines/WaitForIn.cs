/*
 * A WinForms user control that shows and edits one program line of the WaitForIn business entity:
 * scale number, digital and analog agitator speed, logical id and logical state. setData stores
 * the entity, runs the base-class setup helpers, binds the two combos to the base class's
 * scaleNoList and agitatorSpeedList, and copies the numeric values into text boxes. It does this
 * with isEditing set, so the combo change handlers stay quiet while values are loaded. After
 * loading, a scale combo change goes to setScaleNo. A digital speed change goes to validateCombo
 * on the ProgramProcessesCC found four parents up. Text box edits go to that ancestor's
 * validateTextbox on Enter or when focus leaves, but only after a TextChanged has raised the
 * shared globalTextChanged flag.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

#endregion

namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// WaitForIn program line user control
    /// </summary>
    public class WaitForIn : SuperProgramLine
    {
        private System.Windows.Forms.Panel pnlProgramLineCC;
        /// <summary>
        /// Title label that fills the top panel; setData replaces its design-time text with a
        /// translated text in the user's language.
        /// </summary>
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
        /// <summary>
        /// The analog speed, logical id and logical state boxes share the same KeyUp, Validating
        /// and TextChanged handlers, so they also share one globalTextChanged flag.
        /// </summary>
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
        private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblLogicalId;
        private System.Windows.Forms.Label lblLogicalState;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtLogicalIdWaitForIn;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtLogicalStateWaitForIn;
        private System.ComponentModel.Container components = null;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
        private System.Windows.Forms.Label lblScaleNo;
        private System.Windows.Forms.Label lbl5;

        /// <summary>
        /// The entity being edited, set only by setData; setFields and both combo builders read it,
        /// so they depend on setData having assigned it first.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.WaitForIn waitForIn;

        /// <summary>
        /// Constructor
        /// </summary>
        public WaitForIn()
        {
            // Creates the controls and wires their handlers; the fields stay empty until setData
            // is called.
            InitializeComponent();
        }


        #region Public methods
        /// <summary>
        /// Method that sets the business entity and control values
        /// </summary>
        /// <param name="programLine">The WaitForIn business object that is to be used for setting the values of the controls</param>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.WaitForIn programLine)
        {
            // isEditing makes the combo TextChanged handlers skip their work, so loading values
            // does not write back or trigger validation.
            try
            {
                //Set the flag to indicate that the method is currently executing
                this.isEditing = true;

                //Set the internal business object to the one passed in as an argument
                this.waitForIn = programLine;

                //Set the values of the business entity bound to the user controls in the SuperProgramLine class
                this.setSuperScaleNo();
                // Runs after setSuperScaleNo and may return early with the scale, analog and
                // digital speed controls disabled.
                this.buildScaleCombo();
                this.setSuperAgitatorSpeed();
                // Header text is looked up by constant and by the current user's language.
                this.lblA.Text = coh.getConstText(CLIENT_LANGUAGE.SL_WAIT_FOR_IN, coh.getUser().Language);

                // Assigning the text boxes raises TextChanged, which sets globalTextChanged; the
                // finally block clears it again.
                this.setFields();
                // Built after setFields, so a failure here leaves the text boxes already filled.
                buildAgitatorSpeedCombo();

                // Both agitator speed labels get their text from the base class according to plant
                // type.
                setPlantTypeTextToLabel(this.lblAnalogAgitatorSpeed);
                setPlantTypeTextToLabel(this.lblDigitalAgitatorSpeed);
            }
            catch (Exception ex)
            {
                // A DataValidatingException, thrown directly or as the inner exception, is shown
                // as a translated message; any other exception is logged with its stack trace and
                // shown in an error box.
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            finally
            {
                //Reset the flags
                isEditing = false;
                // Clearing the flag makes the loaded values count as unedited, so the first Enter
                // or focus change does not validate them.
                globalTextChanged = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on an explicit Dispose; the base class is
            // always called.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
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
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblA = new System.Windows.Forms.Label();
            this.txtLogicalStateWaitForIn = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtLogicalIdWaitForIn = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblLogicalState = new System.Windows.Forms.Label();
            this.lblLogicalId = new System.Windows.Forms.Label();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblA);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 89;
            // 
            // lblA
            // 
            this.lblA.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblA.Location = new System.Drawing.Point(0, 0);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(376, 24);
            this.lblA.TabIndex = 1000;
            this.lblA.Text = "Wait for in";
            this.lblA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtLogicalStateWaitForIn
            // 
            this.txtLogicalStateWaitForIn.Location = new System.Drawing.Point(240, 128);
            this.txtLogicalStateWaitForIn.MaxLength = 5;
            this.txtLogicalStateWaitForIn.Name = "txtLogicalStateWaitForIn";
            this.txtLogicalStateWaitForIn.Size = new System.Drawing.Size(120, 20);
            this.txtLogicalStateWaitForIn.TabIndex = 4;
            this.txtLogicalStateWaitForIn.Tag = "label2";
            this.txtLogicalStateWaitForIn.Text = "";
            this.txtLogicalStateWaitForIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLogicalStateWaitForIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnalogAgitatorSpeed_KeyPress);
            this.txtLogicalStateWaitForIn.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtLogicalStateWaitForIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtLogicalStateWaitForIn.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // txtLogicalIdWaitForIn
            // 
            this.txtLogicalIdWaitForIn.Location = new System.Drawing.Point(240, 104);
            this.txtLogicalIdWaitForIn.MaxLength = 5;
            this.txtLogicalIdWaitForIn.Name = "txtLogicalIdWaitForIn";
            this.txtLogicalIdWaitForIn.Size = new System.Drawing.Size(120, 20);
            this.txtLogicalIdWaitForIn.TabIndex = 3;
            this.txtLogicalIdWaitForIn.Tag = "label1";
            this.txtLogicalIdWaitForIn.Text = "";
            this.txtLogicalIdWaitForIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLogicalIdWaitForIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtLogicalIdWaitForIn.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtLogicalIdWaitForIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtLogicalIdWaitForIn.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblLogicalState
            // 
            this.lblLogicalState.AutoSize = true;
            this.lblLogicalState.Location = new System.Drawing.Point(32, 128);
            this.lblLogicalState.Name = "lblLogicalState";
            this.lblLogicalState.Size = new System.Drawing.Size(68, 16);
            this.lblLogicalState.TabIndex = 117;
            this.lblLogicalState.Text = "Logical state";
            // 
            // lblLogicalId
            // 
            this.lblLogicalId.AutoSize = true;
            this.lblLogicalId.Location = new System.Drawing.Point(32, 104);
            this.lblLogicalId.Name = "lblLogicalId";
            this.lblLogicalId.Size = new System.Drawing.Size(52, 16);
            this.lblLogicalId.TabIndex = 116;
            this.lblLogicalId.Text = "Logical id";
            // 
            // lblAnalogAgitatorSpeed
            // 
            this.lblAnalogAgitatorSpeed.AutoSize = true;
            this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
            this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
            this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(114, 16);
            this.lblAnalogAgitatorSpeed.TabIndex = 115;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed";
            // 
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
                "oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
                "lection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 56);
            this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalAgitatorSpeed.TabIndex = 1;
            this.cbDigitalAgitatorSpeed.Tag = "lblActivationMethod";
            this.cbDigitalAgitatorSpeed.ValueMember = "";
            this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
            this.lblDigitalAgitatorSpeed.TabIndex = 114;
            this.lblDigitalAgitatorSpeed.Tag = "";
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 113;
            this.lbl4.Text = "4";
            // 
            // txtAnalogAgitatorSpeed
            // 
            this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
            this.txtAnalogAgitatorSpeed.MaxLength = 3;
            this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogAgitatorSpeed.TabIndex = 2;
            this.txtAnalogAgitatorSpeed.Tag = "lblActivationTimeInSec";
            this.txtAnalogAgitatorSpeed.Text = "";
            this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnalogAgitatorSpeed_KeyPress);
            this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 112;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 111;
            this.lbl2.Text = "2";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 110;
            this.lbl1.Text = "1";
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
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
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 119;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 120;
            this.lbl5.Text = "5";
            // 
            // WaitForIn
            // 
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.txtLogicalStateWaitForIn);
            this.Controls.Add(this.txtLogicalIdWaitForIn);
            this.Controls.Add(this.lblLogicalState);
            this.Controls.Add(this.lblLogicalId);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Name = "WaitForIn";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Mark the key press as handled if the key pressed is not in the allowed chars list
        /// </summary>
        private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled stops the character from reaching the text box, so any character not
            // in the base class's allowedKeyPress list is dropped, including control keys unless
            // that list holds them.
            if (!allowedKeyPress.Contains(e.KeyChar))
                e.Handled = true;
        }

        #region Event handlers
        /// <summary>
        /// Put the business object values in the comboboxes and textboxes
        /// </summary>
        private void setFields()
        {
            // Each value is written with ToString; a null waitForIn throws here and the exception
            // is shown rather than rethrown.
            try
            {
                txtAnalogAgitatorSpeed.Text = this.waitForIn.AnalogAgitatorSpeed.ToString();
                txtLogicalIdWaitForIn.Text = this.waitForIn.LogicalId.ToString();
                txtLogicalStateWaitForIn.Text = this.waitForIn.LogicalState.ToString();
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Set the data for the scale combo dropdown
        /// </summary>
        private void buildScaleCombo()
        {
            try
            {
                // The list items are DictionaryEntry objects: Key holds the scale id and Value the
                // text shown.
                cbScaleNo.DropDownList.DataSource = this.scaleNoList;
                cbScaleNo.DropDownList.DisplayMember = "Value";
                cbScaleNo.DropDownList.ValueMember = "Key";

                // On a pharmaceutical formulation plant with no scales, the three controls are
                // disabled and the method returns before building columns or selecting a scale.
                if (this.coh.Plant_type == PLANT_TYPE.PHAR_FORMULATION && this.scaleNoList.Count == 0)
                {
                    this.cbScaleNo.Enabled = false;
                    this.txtAnalogAgitatorSpeed.Enabled = false;
                    this.cbDigitalAgitatorSpeed.Enabled = false;
                    return;
                }
                else
                {
                    // Re-enabled here so a later setData call restores controls that an earlier
                    // call disabled.
                    this.cbScaleNo.Enabled = true;
                    this.txtAnalogAgitatorSpeed.Enabled = true;
                    this.cbDigitalAgitatorSpeed.Enabled = true;
                }
                // RetrieveStructure creates the columns from the bound items; column 0 is hidden
                // and column 1 is stretched to the combo width, so the drop-down shows one column.
                cbScaleNo.DropDownList.RetrieveStructure();

                cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
                cbScaleNo.DropDownList.Columns[0].Visible = false;

                ArrayList dataSource = (ArrayList)this.cbScaleNo.DropDownList.DataSource;

                // The scale id and each key are compared as strings; string.Concat turns a null
                // key into an empty string instead of throwing. For example, ScaleId 3 matches an
                // entry whose key is 3 or "3". The first match wins, and if nothing matches the
                // combo value is left unchanged.
                for (int i = 0; i < dataSource.Count; i++)
                {
                    System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)dataSource[i];
                    if (this.waitForIn.ScaleId.ToString() == string.Concat(de.Key))
                    {
                        // The value is read through the combo's DataSource at the matching index
                        // i.
                        this.cbScaleNo.Value = ((DictionaryEntry)((ArrayList)this.cbScaleNo.DataSource)[i]).Key;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Set the data for the digital agitator speed combo dropdown
        /// </summary>
        private void buildAgitatorSpeedCombo()
        {
            try
            {
                // Unlike the scale combo, ValueMember is "Value", so the combo's value is the
                // displayed text and not the key.
                cbDigitalAgitatorSpeed.DropDownList.DataSource = this.agitatorSpeedList;
                this.cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                this.cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();

                cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
                cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList dataSource = (ArrayList)this.cbDigitalAgitatorSpeed.DropDownList.DataSource;

                // Matches DigitalAgitatorSpeed against each entry's key as strings and selects
                // that entry's Value. For example, speed 2 selects the text paired with key 2. A
                // null key throws in ToString and ends in the catch block.
                for (int i = 0; i < dataSource.Count; i++)
                {
                    System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)dataSource[i];
                    if (this.waitForIn.DigitalAgitatorSpeed.ToString() == de.Key.ToString())
                    {
                        this.cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)this.cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Skipped while setData loads values. isEditing is held during setScaleNo so text changes
        /// it causes do not reenter this handler, and finally clears it even on failure.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, EventArgs e)
        {
            if (this.isEditing == false)
            {
                try
                {
                    this.isEditing = true;
                    this.setScaleNo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
            }
        }

        /// <summary>
        /// Validation is delegated to the fourth ancestor. If that ancestor is missing or is not a
        /// ProgramProcessesCC, the cast or access throws and the error is shown.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, EventArgs e)
        {
            if (this.isEditing == false)
            {
                try
                {
                    this.isEditing = true;
                    ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
            }
        }

        /// <summary>
        /// Analog speed and logical state use the same character filter as logical id.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.txtAllowedKeyPress(sender, e);
        }

        /// <summary>
        /// Only acts when text changed since the last validation. Keys.Enter and Keys.Return are
        /// the same key value. The ancestor gets the KeyEventArgs and a null CancelEventArgs.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (globalTextChanged)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
                {
                    try
                    {
                        ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    {
                        if (ex is DataValidatingException)
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                    finally
                    {
                        // Cleared even if validation failed, so repeated Enter presses do nothing
                        // until the text is edited again.
                        globalTextChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Any edit in any of the three text boxes sets the one shared flag that KeyUp and
        /// Validating check.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, EventArgs e)
        {
            globalTextChanged = true;
        }

        /// <summary>
        /// Runs when focus leaves a changed box and passes the CancelEventArgs on, which WinForms
        /// uses to keep focus if it is cancelled. Because KeyUp clears the flag after Enter, the
        /// same edit is not validated twice.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, CancelEventArgs e)
        {
            if (globalTextChanged)
            {
                try
                {
                    ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                finally
                {
                    globalTextChanged = false;
                }
            }
        }
        #endregion

    }
}
