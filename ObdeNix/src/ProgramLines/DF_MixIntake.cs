/*
 * Shows and edits one mix-intake program line as a WinForms user control. setData copies a
 * business entity into two drop-down combos and three right-aligned text boxes, and the event
 * handlers pass later edits to the ancestor four levels up, cast to ProgramProcessesCC, for
 * validation. Two inherited flags link the handlers: isEditing stops combo changes from being
 * validated while the form is filled or a combo validation runs, and globalTextChanged records
 * that a text box changed since the last validation. Every step catches its own exceptions: a
 * DataValidatingException, direct or as inner exception, is shown as a translated message, and
 * anything else is logged with its stack trace and shown in an error box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;


namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// Summary description for DF_MixIntake.
    /// </summary>
    public class DF_MixIntake : SuperProgramLine
    {
        //Lager en instans av mixIntake
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixIntake mixIntake;

        //KOnstruktor
		public DF_MixIntake()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


        //Referenser till alla kontroller på blanketten
        private System.Windows.Forms.Label lblD;
        private System.Windows.Forms.Label lblIntakeFor;
        /// <summary>
        /// Both combos are filled by comboHelper with DictionaryEntry items whose Key is an enum
        /// value and whose Value is the localized text.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeFor;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeTo;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeFrom;
        private System.Windows.Forms.Label lblIntakeTo;
        private System.Windows.Forms.Label lblIntakeFrom;
        private System.Windows.Forms.Label lblPreperation;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDeliveryPlantId;
        private System.Windows.Forms.Label lblDeliveryPlantId;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPreperation;

        //Sätter värden på fälten på blanketten
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixIntake programLine)
        {
            // All setup steps share one try, so an exception in any step skips the steps after it,
            // but the finally block still clears both flags.
            try
            {
                //Sätter helpProvidern för denna blankett
                setupHelpProvider();
                // Set before the combos are filled so that the TextChanged events raised by
                // comboHelper reach cbChanged with isEditing true and are not sent for validation.
                isEditing = true;

                //Lägger över programraden i inparametern till den lokala programraden i MixIntake
                mixIntake = programLine;

                //Hämtar rätt stegnummerpå programraden
                lblD.Text = coh.getConstText(CLIENT_LANGUAGE.STEPNUMBER, coh.getUser().Language);

                //Sätter rätt søhastighet på superagitatorn
                setSuperAgitatorSpeed();
                //Sätter rätt numret på skalan som ska användas
                setSuperScaleNo();

                //Bygger och sätter comboboxen för Intake For
                buildIntakeFor();

                //Bygger och sätter comboboxen för Preperation
                buildPreperation();
                

                
                //Sätter värdet i textboxarna
                setFields();
            }
           catch ( Exception err )
           {
            
                // Same three-way handling as every other catch in this control: translated message
                // for validation errors, otherwise log plus message box.
                if (err != null && err is DataValidatingException)
               {
                   GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
               }
               else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
               {
                   GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
               }
               else
               {
                   GUI_Logger.Instance.logMessage("Message: " + err.Message + "\n" + 
                       "StackTrace: " + err.StackTrace);
                   MessageBox.Show( err.Message, 
                       "Error", 
                       MessageBoxButtons.OK, 
                       MessageBoxIcon.Error );
               }
           }
            finally
            {
                // Cleared here so that, once loading ends, combo changes made by the user are
                // validated again.
                isEditing = false;
                // setFields assigns the text boxes, which raises TextChanged and sets this flag
                // through txtChanged; clearing it keeps the loaded values from being treated as an
                // unvalidated user edit on the first Validating or Enter.
                globalTextChanged = false;
            }
            
            
        }

        //Sätter hjälpnyckeln för denna blankett
        private void setupHelpProvider()
        {
            // Keyword the inherited help provider uses to open help for this control.
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        //Sätter värden för fälten på blanketten
        private void setFields()
        {
            try
            {
                // The three entity values are shown through ToString; if one assignment throws,
                // the boxes after it keep their previous text.
                txtDeliveryPlantId.Text = mixIntake.DeliveryPlantId.ToString();
                txtIntakeFrom.Text = mixIntake.IntakeFrom.ToString();
                txtIntakeTo.Text = mixIntake.IntakeTo.ToString();
            }
            catch ( Exception err )
            {
                if (err != null && err is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                }
                else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + err.Message + "\n" +
                        "StackTrace: " + err.StackTrace);
                    MessageBox.Show(err.Message,
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }



        /******************************************************************************************************************************************/
        /*****************************************************Fyller combobox med data*************************************************************/
        /******************************************************************************************************************************************/
        //Loggar val och sätter comobox för Intake For
        private void buildIntakeFor()
        {
            // The order of the Add calls is the order shown in the dropdown; each Key is the enum
            // value and each Value its translated text for the user's language.
            ArrayList dSource = new ArrayList();
            //Hämtar alla möjliga strängar på Intake For och lägger i datasourcen för combon
            dSource.Add(new DictionaryEntry(DF_INTAKE_FOR.Stir_top, coh.getConstText(DF_INTAKE_FOR.Stir_top.ToString(), coh.getUser().Language)));
            dSource.Add(new DictionaryEntry(DF_INTAKE_FOR.Stir_Down, coh.getConstText(DF_INTAKE_FOR.Stir_Down.ToString(), coh.getUser().Language)));
            // The key passed is the enum name, for example "Stir_Down", which comboHelper compares
            // against each entry's Key.ToString().
            comboHelper(cbIntakeFor, dSource, mixIntake.IntakeFor.ToString());
        }

        //Loggar val och sätter comobox för Preperation
        private void buildPreperation()
        {
            // Same list pattern as buildIntakeFor, with three preparation types.
            ArrayList dSource = new ArrayList();
            //Hämtar alla möjliga strängar på Preperation och lägger i datasourcen för combon
            dSource.Add(new DictionaryEntry(PREPARATIONTYPE.Premix, coh.getConstText(PREPARATIONTYPE.Premix.ToString(), coh.getUser().Language)));
            dSource.Add(new DictionaryEntry(PREPARATIONTYPE.Dilution, coh.getConstText(PREPARATIONTYPE.Dilution.ToString(), coh.getUser().Language)));
            dSource.Add(new DictionaryEntry(PREPARATIONTYPE.UnKnown, coh.getConstText(PREPARATIONTYPE.UnKnown.ToString(), coh.getUser().Language)));

            // For example, if the entity's Preperation is Dilution, the key "Dilution" matches the
            // second entry and the combo shows that entry's translated text.
            comboHelper(cbPreperation, dSource, mixIntake.Preperation.ToString());
        }


        //Gemensam comoboxhelper som fyller datan på comboboxen
        private void comboHelper(Janus.Windows.GridEX.EditControls.MultiColumnCombo comboBox, ArrayList dataSource, string key)
        {
            try
            {
                // The list is bound to the dropdown grid, and both display and value member are
                // "Value", so the combo's value is the translated text and not the enum.
                comboBox.DropDownList.DataSource = dataSource;
                comboBox.DropDownList.DisplayMember = "Value";
                comboBox.DropDownList.ValueMember = "Value";
                // Builds the grid columns from the DictionaryEntry properties; column 0 is then
                // hidden and column 1 widened to the combo so one text column fills the dropdown.
                comboBox.DropDownList.RetrieveStructure();
                comboBox.DropDownList.Columns[1].Width = comboBox.Width;
                comboBox.DropDownList.Columns[0].Visible = false;
                // Reads back the list just bound, so the search runs over the same entries the
                // dropdown shows.
                ArrayList dSource = (ArrayList)comboBox.DropDownList.DataSource;
                for (int i = 0; i < dSource.Count; i++)
                {
                    DictionaryEntry dEntry = (DictionaryEntry)dSource[i];
                    // Linear search by key name; if no entry matches, the loop ends without
                    // touching the combo's value.
                    if (key == dEntry.Key.ToString())
                    {
                        comboBox.Value = ((DictionaryEntry)((ArrayList)comboBox.DataSource)[i]).Value;
                        // Stops at the first match, so if two entries had the same key name the
                        // earlier one would be selected.
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                if (err != null && err is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                }
                else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + err.Message + "\n" +
                        "StackTrace: " + err.StackTrace);
                    MessageBox.Show(err.Message,
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        /******************************************************************************************************************************************/
        /***************************************************SLUT Fyller combobox med data**********************************************************/
        /******************************************************************************************************************************************/



        /******************************************************************************************************************************************/
        /****************************************************Hanterar händelser********************************************************************/
        /******************************************************************************************************************************************/
        //Hanterar händelsen när värdet i texten ändrats
        private void txtChanged(object sender, System.EventArgs e)
        {
            // Raised for any text change, including the programmatic ones in setFields, which is
            // why setData clears the flag afterwards.
            globalTextChanged = true;
        }

        //Hanterar så att enbart character som får skrivas in i texten kommer med
        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // allowedKeyPress is the inherited set of characters permitted in these boxes; any
            // other character is swallowed by marking the key press handled.
            if (!allowedKeyPress.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        //Validerar om texten som skrivits in är rätt
        private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Validation runs only after an edit; the CancelEventArgs is passed on so the
                // validator can cancel the focus change. The cast assumes this control sits
                // exactly four parent levels below a ProgramProcessesCC; otherwise the cast throws
                // and the general error branch reports it.
                if (globalTextChanged)
                {
                    ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
            }
            catch (Exception err)
            {
                if (err != null && err is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                }
                else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + err.Message + "\n" +
                        "StackTrace: " + err.StackTrace);
                    MessageBox.Show(err.Message,
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Cleared even when validation throws, so the same unchanged text is not validated
                // again on the next focus change.
                globalTextChanged = false;
            }
        }

        //Validerar om det klickats på enter
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter validates at once without leaving the box; Keys.Enter and Keys.Return have the
            // same value, so either test matches the same key.
            if (globalTextChanged)
            {
                // Here the key event is passed and the cancel argument is null, the reverse of
                // txtValidating, so the validator can tell which path called it.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception err)
                    {
                        if (err != null && err is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                        }
                        else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + err.Message + "\n" +
                                "StackTrace: " + err.StackTrace);
                            MessageBox.Show(err.Message,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Cleared after the Enter validation so that leaving the box afterwards
                        // does not validate the same text a second time.
                        globalTextChanged = false;
                    }
                }
            }
        }

        //Hanterar headelsen vid comboval
        private void cbChanged(object sender, System.EventArgs e)
        {
            // Skips validation while setData is filling the combos and while a combo validation is
            // already running; a TextChanged raised during validateCombo returns here instead of
            // recursing.
            if (!isEditing)
            {
                try
                {
                    // The inner try handles the error, and the outer try/finally makes sure
                    // isEditing is reset whether validation succeeds or fails.
                    try
                    {
                        // Set before the call so that any combo text change made during validation
                        // is ignored by this handler.
                        isEditing = true;
                        ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);
                    }
                    catch (Exception err)
                    {
                        if (err != null && err is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                        }
                        else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + err.Message + "\n" +
                                "StackTrace: " + err.StackTrace);
                            MessageBox.Show(err.Message,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }
        /******************************************************************************************************************************************/
        /**************************************************SLUT Hanterar händelser*****************************************************************/
        /******************************************************************************************************************************************/



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose call, when disposing is
            // true.
            if( disposing )
            {
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Lets the base control release its own resources in both the explicit and the
			// finalizer path.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout cbIntakeFor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPreperation_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.cbIntakeFor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDeliveryPlantId = new System.Windows.Forms.Label();
            this.cbPreperation = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtDeliveryPlantId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblPreperation = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lblIntakeTo = new System.Windows.Forms.Label();
            this.lblIntakeFrom = new System.Windows.Forms.Label();
            this.txtIntakeTo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtIntakeFrom = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblIntakeFor = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblD = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbIntakeFor
            // 
            this.cbIntakeFor.BackColor = System.Drawing.SystemColors.Window;
            this.cbIntakeFor.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbIntakeFor.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbIntakeFor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbIntakeFor.DesignTimeLayout = cbIntakeFor_DesignTimeLayout;
            this.cbIntakeFor.DisplayMember = "";
            this.cbIntakeFor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbIntakeFor.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
            this.cbIntakeFor.Location = new System.Drawing.Point(240, 32);
            this.cbIntakeFor.Name = "cbIntakeFor";
            this.cbIntakeFor.Size = new System.Drawing.Size(120, 20);
            this.cbIntakeFor.TabIndex = 0;
            this.cbIntakeFor.Tag = "lblIntakeFor";
            this.cbIntakeFor.ValueMember = "";
            this.cbIntakeFor.TextChanged += new System.EventHandler(this.cbChanged);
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
            // cbPreperation
            // 
            this.cbPreperation.BackColor = System.Drawing.SystemColors.Window;
            this.cbPreperation.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPreperation.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPreperation_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbPreperation.DesignTimeLayout = cbPreperation_DesignTimeLayout;
            this.cbPreperation.DisplayMember = "";
            this.cbPreperation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPreperation.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
            this.cbPreperation.Location = new System.Drawing.Point(240, 80);
            this.cbPreperation.Name = "cbPreperation";
            this.cbPreperation.Size = new System.Drawing.Size(120, 20);
            this.cbPreperation.TabIndex = 2;
            this.cbPreperation.Tag = "lblPreperation";
            this.cbPreperation.ValueMember = "";
            this.cbPreperation.TextChanged += new System.EventHandler(this.cbChanged);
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
            // lblPreperation
            // 
            this.lblPreperation.AutoSize = true;
            this.lblPreperation.Location = new System.Drawing.Point(32, 80);
            this.lblPreperation.Name = "lblPreperation";
            this.lblPreperation.Size = new System.Drawing.Size(63, 16);
            this.lblPreperation.TabIndex = 217;
            this.lblPreperation.Text = "Preperation";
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
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 218;
            this.lbl5.Text = "5";
            // 
            // lblIntakeTo
            // 
            this.lblIntakeTo.AutoSize = true;
            this.lblIntakeTo.Location = new System.Drawing.Point(32, 128);
            this.lblIntakeTo.Name = "lblIntakeTo";
            this.lblIntakeTo.Size = new System.Drawing.Size(47, 16);
            this.lblIntakeTo.TabIndex = 225;
            this.lblIntakeTo.Text = "Intake to";
            // 
            // lblIntakeFrom
            // 
            this.lblIntakeFrom.AutoSize = true;
            this.lblIntakeFrom.Location = new System.Drawing.Point(32, 104);
            this.lblIntakeFrom.Name = "lblIntakeFrom";
            this.lblIntakeFrom.Size = new System.Drawing.Size(61, 16);
            this.lblIntakeFrom.TabIndex = 223;
            this.lblIntakeFrom.Text = "Intake from";
            // 
            // txtIntakeTo
            // 
            this.txtIntakeTo.Location = new System.Drawing.Point(240, 128);
            this.txtIntakeTo.MaxLength = 0;
            this.txtIntakeTo.Name = "txtIntakeTo";
            this.txtIntakeTo.Size = new System.Drawing.Size(120, 20);
            this.txtIntakeTo.TabIndex = 6;
            this.txtIntakeTo.Tag = "lblIntakeTo";
            this.txtIntakeTo.Text = "";
            this.txtIntakeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntakeTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtIntakeTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtIntakeTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtIntakeTo.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // txtIntakeFrom
            // 
            this.txtIntakeFrom.Location = new System.Drawing.Point(240, 104);
            this.txtIntakeFrom.MaxLength = 0;
            this.txtIntakeFrom.Name = "txtIntakeFrom";
            this.txtIntakeFrom.Size = new System.Drawing.Size(120, 20);
            this.txtIntakeFrom.TabIndex = 5;
            this.txtIntakeFrom.Tag = "lblIntakeFrom";
            this.txtIntakeFrom.Text = "";
            this.txtIntakeFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntakeFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtIntakeFrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtIntakeFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtIntakeFrom.TextChanged += new System.EventHandler(this.txtChanged);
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
            // lblIntakeFor
            // 
            this.lblIntakeFor.AutoSize = true;
            this.lblIntakeFor.Location = new System.Drawing.Point(32, 32);
            this.lblIntakeFor.Name = "lblIntakeFor";
            this.lblIntakeFor.Size = new System.Drawing.Size(51, 16);
            this.lblIntakeFor.TabIndex = 244;
            this.lblIntakeFor.Text = "Intake for";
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
            // lblD
            // 
            this.lblD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblD.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblD.Location = new System.Drawing.Point(0, 0);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(376, 24);
            this.lblD.TabIndex = 1000;
            this.lblD.Text = "Mix intake";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DF_MixIntake
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cbIntakeFor);
            this.Controls.Add(this.lblDeliveryPlantId);
            this.Controls.Add(this.cbPreperation);
            this.Controls.Add(this.txtDeliveryPlantId);
            this.Controls.Add(this.lblPreperation);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lblIntakeTo);
            this.Controls.Add(this.lblIntakeFrom);
            this.Controls.Add(this.txtIntakeTo);
            this.Controls.Add(this.txtIntakeFrom);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblIntakeFor);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblD);
            this.Name = "DF_MixIntake";
            this.Size = new System.Drawing.Size(376, 712);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.ResumeLayout(false);
		}
		#endregion
    }
}
