/*
 * A WinForms user control that shows and edits one component-intake program line: setData stores
 * the business entity and fills three multi-column combos (scale, digital agitator speed,
 * preparation) and five text boxes from it. Edits go back through inherited members: the combo
 * TextChanged handlers call setScaleNo, setDigitalAgitatorSpeed, or validateCombo on an ancestor
 * ProgramProcessesCC, while text boxes commit on Enter or when validated on losing focus. Two
 * inherited flags coordinate this. isEditing keeps combo handlers quiet while the form is being
 * filled or a change is already being applied, and globalTextChanged records typing since the last
 * commit. The loading methods and validation handlers share one catch pattern: a
 * DataValidatingException, direct or as inner exception, is shown translated, and anything else is
 * logged and shown in an error box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Relies on SuperProgramLine for coh, isEditing, globalTextChanged, helpProvider1,
	/// scaleNoList, agitatorSpeedList, allowedKeyPress and the setter methods called from the event
	/// handlers.
	/// </summary>
	public class ComponentIntake : SuperProgramLine
    {
        #region ComboDataSource
        /// <summary>
        /// Data source of the preparation combo, rebuilt on every buildPreparationCombo call.
        /// </summary>
        ArrayList preparationAL = new ArrayList();
        #endregion
        #region Fields
        private System.Windows.Forms.Panel pnlProgramLineCC;
        private AdvTextBox txtAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
        private System.Windows.Forms.Label blb3;
        private System.Windows.Forms.Label lblAlternativeComponent;
        private System.Windows.Forms.Label lblPreparation;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label lblIntakeQuantity;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lblAcceptableIntake;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lblComponentNo;
        private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblScaleNo;
        private System.Windows.Forms.Label lbl1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		/// <summary>
		/// The business entity being shown, assigned by setData; every build and fill method
		/// dereferences it, so they must run after that assignment.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake componentIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeQuantityComponentIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAcceptableIntakeComponentIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPreparationComponentIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtComponentNoComponentIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAlternativeComponentComponentIntake;
		private System.Windows.Forms.Label lblC;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
        /// <summary>
        /// Only creates and lays out the controls; nothing is shown until setData is called.
        /// </summary>
        public ComponentIntake()
        {
            InitializeComponent();
        }
        #endregion

		#region Methods
        /// <summary>
        /// Loads a program line into the control; call it once the control is placed in its parent
        /// hierarchy, since the edit handlers later walk up four parents.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake programLine)
        {
            try
            {

                setupHelpProvider();

                // Raised first so that combo TextChanged events fired while the combos are filled
                // below do not write values back to the entity.
                this.isEditing = true;

                // Must precede the build calls, which read ScaleId, DigitalAgitatorSpeed and
                // Preparation from this field.
                componentIntake = programLine;

                // The title label is replaced with text for the current user's language,
                // overriding the designer default.
                lblC.Text = this.coh.getConstText(CLIENT_LANGUAGE.COMPONENT_INTAKE, this.coh.getUser().Language);

                this.setPlantTypeTextToLabel(this.lblAnalogAgitatorSpeed);
                this.setPlantTypeTextToLabel(this.lblDigitalAgitatorSpeed);
                this.setPlantTypeTextToLabel(this.lblScaleNo);
                setSuperAgitatorSpeed();
                setSuperScaleNo();
                buildScaleCombo();
                buildAgitatorSpeedCombo();
                setFields();
                buildPreparationCombo();
            }
            catch (Exception ex)
            {
                if ((ex != null) && (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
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
                // Cleared in finally so the control accepts user edits even if loading failed part
                // way.
                this.isEditing = false;
                // setFields assigns Text, which fires the TextChanged handler and sets this flag;
                // clearing it stops that programmatic fill from being committed as a user edit on
                // the next Enter or focus change.
                this.globalTextChanged = false;
            }
            
        }

		private void setupHelpProvider()
		{
			// Links the control to a help topic through the inherited HelpProvider so that F1
			// opens it.
			this.helpProvider1.SetHelpKeyword(this,"Stier.htm");

		}

		/// <summary>
		/// Binds the combo to the inherited scaleNoList, whose items are cast to DictionaryEntry,
		/// and preselects the entry matching the entity's ScaleId.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				this.cbScaleNo.DropDownList.DataSource = scaleNoList;	
				this.cbScaleNo.DropDownList.DisplayMember = "Value";
				this.cbScaleNo.DropDownList.ValueMember = "Key";
				// RetrieveStructure builds the columns from the bound items; the next two lines
				// assume column 0 is the key and column 1 the displayed text.
				this.cbScaleNo.DropDownList.RetrieveStructure();
				this.cbScaleNo.DropDownList.Columns[1].Width = this.cbScaleNo.Width;
				this.cbScaleNo.DropDownList.Columns[0].Visible = false;
                ArrayList dl = (ArrayList)this.cbScaleNo.DropDownList.DataSource;
				// Keys are compared as strings, so a ScaleId of 2 selects the entry whose Key
				// prints as "2"; with no match or an empty list the combo value stays unchanged.
				for (int i = 0; i < dl.Count; i++)
				{
                    DictionaryEntry de = (DictionaryEntry)dl[i];

                    if (this.componentIntake.ScaleId.ToString() == de.Key.ToString())
					{
						// The scale combo's value is the entry's Key, unlike the two other combos,
						// which store the displayed Value.
						this.cbScaleNo.Value = ((DictionaryEntry)((ArrayList)this.cbScaleNo.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if ((ex != null) && (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Binds the inherited agitatorSpeedList and preselects the entry whose Key matches the
		/// entity's DigitalAgitatorSpeed.
		/// </summary>
		private void buildAgitatorSpeedCombo()
		{
			try
			{
				this.cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;	
				this.cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
				// With ValueMember set to "Value", the selection is stored as the display text, so
				// the loop below matches by Key but assigns the entry's Value.
				this.cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
				this.cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
				this.cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = this.cbDigitalAgitatorSpeed.Width;
				this.cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;
                ArrayList dl = (ArrayList)this.cbDigitalAgitatorSpeed.DropDownList.DataSource;
				for (int i = 0; i < dl.Count; i++)
				{
                    DictionaryEntry de = (DictionaryEntry)dl[i];
                    if (this.componentIntake.DigitalAgitatorSpeed.ToString() == de.Key.ToString())
					{
                        this.cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)this.cbDigitalAgitatorSpeed.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if ((ex != null) && (ex is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Copies the five numeric entity properties into the text boxes; each assignment fires
		/// TextChanged, which is why setData resets globalTextChanged afterwards.
		/// </summary>
		private void setFields()
		{
			try
			{
				this.txtAnalogAgitatorSpeed.Text = this.componentIntake.AnalogAgitatorSpeed.ToString();
				this.txtComponentNoComponentIntake.Text = componentIntake.ComponentNo.ToString();
				// "N" is the standard number format with group separators and, by default, two
				// decimals, so 1234.5 shows as "1,234.50" under an en-US culture.
				this.txtAcceptableIntakeComponentIntake.Text = componentIntake.AcceptableIntake.ToString("N");
				this.txtIntakeQuantityComponentIntake.Text = componentIntake.IntakeQuantity.ToString("N");
                this.txtAlternativeComponentComponentIntake.Text = componentIntake.AlternativeComponent.ToString();       
			}
			catch(Exception ex)
			{
				if ((ex != null) && (ex is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        /// <summary>
        /// Rebuilds the two-entry preparation list in the user's language and selects the entry
        /// matching the entity's Preparation.
        /// </summary>
        private void buildPreparationCombo()
        {
            #region ComboDataSource
            try
            {
                // Clearing first keeps repeated setData calls from appending duplicate entries.
                this.preparationAL.Clear();
                this.preparationAL.Add(new DictionaryEntry(PREPARATIONTYPE.READY, this.coh.getConstText(CLIENT_LANGUAGE.READY, this.coh.getUser().Language)));
                this.preparationAL.Add(new DictionaryEntry(PREPARATIONTYPE.CRUSHED, this.coh.getConstText(CLIENT_LANGUAGE.CRUSHED, this.coh.getUser().Language)));

                this.cbPreparationComponentIntake.DropDownList.DataSource = this.preparationAL;
                this.cbPreparationComponentIntake.DropDownList.DisplayMember = "Value";
                this.cbPreparationComponentIntake.DropDownList.ValueMember = "Value";
                this.cbPreparationComponentIntake.DropDownList.RetrieveStructure();
                this.cbPreparationComponentIntake.DropDownList.Columns[1].Width = this.cbPreparationComponentIntake.Width;
                this.cbPreparationComponentIntake.DropDownList.Columns[0].Visible = false;
                ArrayList dl = (ArrayList)this.cbPreparationComponentIntake.DropDownList.DataSource;
                for (int i = 0; i < dl.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)dl[i];
                    // Keys are enum values compared by their string form; if Preparation prints
                    // the same as PREPARATIONTYPE.CRUSHED, i is 1 and the combo shows the
                    // translated crushed text.
                    if (this.componentIntake.Preparation.ToString() == de.Key.ToString())
                    {
                        this.cbPreparationComponentIntake.Value = ((DictionaryEntry)((ArrayList)this.cbPreparationComponentIntake.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if ((ex != null) && (ex is DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
        }
	    #endregion

		#region Events
		/// <summary>
		/// Ignores changes while isEditing is set, both during setData and while a previous change
		/// is still being applied, so setScaleNo cannot re-enter itself.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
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
					if ((ex != null) && (ex is DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Cleared in finally so a failed update does not leave the combo permanently
					// ignored.
					this.isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same guard pattern as the scale combo, passing the change to the inherited
		/// setDigitalAgitatorSpeed.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			if (this.isEditing == false)
			{
				try
				{
					this.isEditing = true;
					this.setDigitalAgitatorSpeed(sender, e);
				}
				catch (Exception ex)
				{
					if ((ex != null) && (ex is DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					this.isEditing = false;
				}
			}
		}

		/// <summary>
		/// Wired to all five text boxes, not only the analog speed box; sender tells the inherited
		/// setter which box changed.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.globalTextChanged)
			{
				// Only Return commits, and only if the text changed since the last commit.
				if ((e.KeyCode == System.Windows.Forms.Keys.Return) || (e.KeyCode == System.Windows.Forms.Keys.Return))
				{
					try
					{
						this.setAnalogAgitatorSpeedKey(sender, e);
					}
					catch (Exception ex)
					{
						if ((ex != null) && (ex is DataValidatingException))
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally
					{
						// Clearing after an Enter commit means the Validating event that follows
						// when focus leaves finds no pending change and does not commit the same
						// text twice.
						this.globalTextChanged = false;
					}
				}
			}
		}

		/// <summary>
		/// Wired to all five text boxes; commits a pending edit when the box is validated on losing
		/// focus and passes the CancelEventArgs on to the inherited setter.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.globalTextChanged)
			{
				try
				{
					this.setAnalogAgitatorSpeedValidating(sender, e);
				}
				catch (Exception ex)
				{
					if ((ex != null) && (ex is DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message,"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Reset even on failure, so a rejected value is not re-submitted on the next
					// key or focus change unless the text changes again.
					this.globalTextChanged = false;
				}
			}
		}

        /// <summary>
        /// Delegates to the ancestor four levels up; if the control is nested differently, the cast
        /// or a null parent throws and the generic error branch shows the message.
        /// </summary>
        private void cbPreparationComponentIntake_TextChanged(object sender, System.EventArgs e)
        {
            if (this.isEditing == false)
            {
                try
                {
                    this.isEditing = true;
                    ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);

                }
                catch (Exception ex)
                {
                    if ((ex != null) && (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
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
                    this.isEditing = false;
                }
            }
        }

        /// <summary>
        /// Same commit-on-validation logic as the handler above, but routed to the ancestor's
        /// validateTextbox with a null key argument.
        /// </summary>
        private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.globalTextChanged)
            {
                try
                {
                    ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                {
                    if ((ex != null) && (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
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
                    this.globalTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Enter-key counterpart of txtValidating; validateTextbox gets the KeyEventArgs here and a
        /// null CancelEventArgs.
        /// </summary>
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.globalTextChanged)
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return) || (e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    try
                    {
                        ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    {
                        if ((ex != null) && (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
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
                        this.globalTextChanged = false;
                    }
                }
            }
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbPreparationComponentIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblC = new System.Windows.Forms.Label();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.blb3 = new System.Windows.Forms.Label();
            this.lblAlternativeComponent = new System.Windows.Forms.Label();
            this.lblPreparation = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.txtIntakeQuantityComponentIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblIntakeQuantity = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.txtAcceptableIntakeComponentIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAcceptableIntake = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lblComponentNo = new System.Windows.Forms.Label();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbPreparationComponentIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtComponentNoComponentIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtAlternativeComponentComponentIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblC);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 117;
            // 
            // lblC
            // 
            this.lblC.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblC.Location = new System.Drawing.Point(0, 0);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(376, 24);
            this.lblC.TabIndex = 1000;
            this.lblC.Text = "Component intake";
            this.lblC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblAnalogAgitatorSpeed.TabIndex = 116;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
            // 
            // blb3
            // 
            this.blb3.AutoSize = true;
            this.blb3.Location = new System.Drawing.Point(8, 80);
            this.blb3.Name = "blb3";
            this.blb3.Size = new System.Drawing.Size(10, 16);
            this.blb3.TabIndex = 115;
            this.blb3.Text = "3";
            // 
            // lblAlternativeComponent
            // 
            this.lblAlternativeComponent.AutoSize = true;
            this.lblAlternativeComponent.Location = new System.Drawing.Point(32, 200);
            this.lblAlternativeComponent.Name = "lblAlternativeComponent";
            this.lblAlternativeComponent.Size = new System.Drawing.Size(117, 16);
            this.lblAlternativeComponent.TabIndex = 114;
            this.lblAlternativeComponent.Text = "Alternative component";
            // 
            // lblPreparation
            // 
            this.lblPreparation.AutoSize = true;
            this.lblPreparation.Location = new System.Drawing.Point(32, 176);
            this.lblPreparation.Name = "lblPreparation";
            this.lblPreparation.Size = new System.Drawing.Size(63, 16);
            this.lblPreparation.TabIndex = 112;
            this.lblPreparation.Text = "Preparation";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(10, 16);
            this.lbl8.TabIndex = 111;
            this.lbl8.Text = "8";
            // 
            // txtIntakeQuantityComponentIntake
            // 
            this.txtIntakeQuantityComponentIntake.Location = new System.Drawing.Point(240, 152);
            this.txtIntakeQuantityComponentIntake.MaxLength = 8;
            this.txtIntakeQuantityComponentIntake.Name = "txtIntakeQuantityComponentIntake";
            this.txtIntakeQuantityComponentIntake.Size = new System.Drawing.Size(120, 20);
            this.txtIntakeQuantityComponentIntake.TabIndex = 5;
            this.txtIntakeQuantityComponentIntake.Tag = "lblIntakeQuantity";
            this.txtIntakeQuantityComponentIntake.Text = "";
            this.txtIntakeQuantityComponentIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntakeQuantityComponentIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtIntakeQuantityComponentIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtIntakeQuantityComponentIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtIntakeQuantityComponentIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblIntakeQuantity
            // 
            this.lblIntakeQuantity.AutoSize = true;
            this.lblIntakeQuantity.Location = new System.Drawing.Point(32, 152);
            this.lblIntakeQuantity.Name = "lblIntakeQuantity";
            this.lblIntakeQuantity.Size = new System.Drawing.Size(78, 16);
            this.lblIntakeQuantity.TabIndex = 110;
            this.lblIntakeQuantity.Text = "Intake quantity";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 109;
            this.lbl7.Text = "7";
            // 
            // txtAcceptableIntakeComponentIntake
            // 
            this.txtAcceptableIntakeComponentIntake.Location = new System.Drawing.Point(240, 128);
            this.txtAcceptableIntakeComponentIntake.MaxLength = 8;
            this.txtAcceptableIntakeComponentIntake.Name = "txtAcceptableIntakeComponentIntake";
            this.txtAcceptableIntakeComponentIntake.Size = new System.Drawing.Size(120, 20);
            this.txtAcceptableIntakeComponentIntake.TabIndex = 4;
            this.txtAcceptableIntakeComponentIntake.Tag = "lblAcceptableIntake";
            this.txtAcceptableIntakeComponentIntake.Text = "";
            this.txtAcceptableIntakeComponentIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAcceptableIntakeComponentIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAcceptableIntakeComponentIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtAcceptableIntakeComponentIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtAcceptableIntakeComponentIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblAcceptableIntake
            // 
            this.lblAcceptableIntake.AutoSize = true;
            this.lblAcceptableIntake.Location = new System.Drawing.Point(32, 128);
            this.lblAcceptableIntake.Name = "lblAcceptableIntake";
            this.lblAcceptableIntake.Size = new System.Drawing.Size(94, 16);
            this.lblAcceptableIntake.TabIndex = 108;
            this.lblAcceptableIntake.Text = "Acceptable intake";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 107;
            this.lbl6.Text = "6";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 105;
            this.lbl5.Text = "5";
            // 
            // lblComponentNo
            // 
            this.lblComponentNo.AutoSize = true;
            this.lblComponentNo.Location = new System.Drawing.Point(32, 104);
            this.lblComponentNo.Name = "lblComponentNo";
            this.lblComponentNo.Size = new System.Drawing.Size(83, 16);
            this.lblComponentNo.TabIndex = 104;
            this.lblComponentNo.Text = "Component No.";
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
            this.lblDigitalAgitatorSpeed.TabIndex = 103;
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 102;
            this.lbl4.Text = "4";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 101;
            this.lbl2.Text = "2";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 100;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 99;
            this.lbl1.Text = "1";
            // 
            // cbPreparationComponentIntake
            // 
            this.cbPreparationComponentIntake.BackColor = System.Drawing.SystemColors.Window;
            this.cbPreparationComponentIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPreparationComponentIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPreparationComponentIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbPreparationComponentIntake.DesignTimeLayout = cbPreparationComponentIntake_DesignTimeLayout;
            this.cbPreparationComponentIntake.DisplayMember = "";
            this.cbPreparationComponentIntake.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPreparationComponentIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Bottom;
            this.cbPreparationComponentIntake.Location = new System.Drawing.Point(240, 176);
            this.cbPreparationComponentIntake.Name = "cbPreparationComponentIntake";
            this.cbPreparationComponentIntake.Size = new System.Drawing.Size(120, 20);
            this.cbPreparationComponentIntake.TabIndex = 6;
            this.cbPreparationComponentIntake.Tag = "lblPreparation";
            this.cbPreparationComponentIntake.ValueMember = "";
            this.cbPreparationComponentIntake.TextChanged += new System.EventHandler(this.cbPreparationComponentIntake_TextChanged);
            // 
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Bottom;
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
            cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Bottom;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 32);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 0;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // txtComponentNoComponentIntake
            // 
            this.txtComponentNoComponentIntake.Location = new System.Drawing.Point(240, 104);
            this.txtComponentNoComponentIntake.MaxLength = 2;
            this.txtComponentNoComponentIntake.Name = "txtComponentNoComponentIntake";
            this.txtComponentNoComponentIntake.Size = new System.Drawing.Size(120, 20);
            this.txtComponentNoComponentIntake.TabIndex = 3;
            this.txtComponentNoComponentIntake.Tag = "lblComponentNo";
            this.txtComponentNoComponentIntake.Text = "";
            this.txtComponentNoComponentIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComponentNoComponentIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtComponentNoComponentIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtComponentNoComponentIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtComponentNoComponentIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // txtAlternativeComponentComponentIntake
            // 
            this.txtAlternativeComponentComponentIntake.Location = new System.Drawing.Point(240, 200);
            this.txtAlternativeComponentComponentIntake.MaxLength = 2;
            this.txtAlternativeComponentComponentIntake.Name = "txtAlternativeComponentComponentIntake";
            this.txtAlternativeComponentComponentIntake.Size = new System.Drawing.Size(120, 20);
            this.txtAlternativeComponentComponentIntake.TabIndex = 7;
            this.txtAlternativeComponentComponentIntake.Tag = "lblAlternativeComponent";
            this.txtAlternativeComponentComponentIntake.Text = "";
            this.txtAlternativeComponentComponentIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAlternativeComponentComponentIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAlternativeComponentComponentIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtAlternativeComponentComponentIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtAlternativeComponentComponentIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // ComponentIntake
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.txtAlternativeComponentComponentIntake);
            this.Controls.Add(this.txtComponentNoComponentIntake);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.cbPreparationComponentIntake);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.blb3);
            this.Controls.Add(this.lblAlternativeComponent);
            this.Controls.Add(this.lblPreparation);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.txtIntakeQuantityComponentIntake);
            this.Controls.Add(this.lblIntakeQuantity);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.txtAcceptableIntakeComponentIntake);
            this.Controls.Add(this.lblAcceptableIntake);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lblComponentNo);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl1);
            this.Name = "ComponentIntake";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Wired to the KeyPress of all five text boxes; a character not in the inherited
		/// allowedKeyPress collection is marked handled, so the box never receives it.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Standard designer disposal of the components container before the base class releases
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Shared by all five text boxes; it only marks that an edit is pending, and committing is
        /// left to the KeyUp and Validating handlers.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
            this.globalTextChanged = true;
        }
	}
}
