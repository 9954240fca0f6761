/*
 * Edits one mixing program line. setData loads a Mixing business entity into a header label, three
 * drop-down combos and three text boxes, then lays out the rows for the plant type. Scale and
 * digital agitator speed combo changes go straight to setScaleNo and setDigitalAgitatorSpeed.
 * Text-box edits only set globalTextChanged and are committed on Enter or on validation, after
 * which the flag is cleared. The isEditing flag stays true while setData and each combo handler
 * run, which keeps programmatic combo changes out of those handlers, and the paint handler enables
 * the secondary scale box only for discontinuous mixing.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;


namespace Lanrarex.Ixvario.UI.ProgramLines
{
	public class Mixing : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{
		#region Fields

		private System.Windows.Forms.Panel pnlProgramLineCC;		private System.Windows.Forms.Label lblMixingTimeInMinuts;
		private System.Windows.Forms.Label lbl4;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.Label lbl1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		/// <summary>
		/// Entity being edited. setData assigns it before calling the combo builders and setFields,
		/// which read it.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing mixing;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMixingTimeInMinutsMixing;
		private System.Windows.Forms.Label lblG;

		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lblMixingType;
		private System.Windows.Forms.Label lblSecondaryScaleId;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixingTypeMixing;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSecondaryScaleIdMixing;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region constructor

		public Mixing()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region public functions

		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing programLine)
		{
			try
			{
				setupHelpProvider();
				// Raised first so that combo value changes made while binding and filling below
				// skip the combo TextChanged handlers.
				this.isEditing = true;
				this.mixing = programLine;

				if (this.coh.Plant_type == PLANT_TYPE.DATAMON)
					this.lblG.Text = coh.getConstText(CLIENT_LANGUAGE.MIXING_DATAMON, coh.getUser().Language);
				else
					this.lblG.Text = coh.getConstText(CLIENT_LANGUAGE.MIXING_LANRAREX, coh.getUser().Language);
				
				// These run before the combo builders, which bind to the base-class lists
				// scaleNoList and agitatorSpeedList.
				this.setSuperAgitatorSpeed();
				this.setSuperScaleNo();

				buildScaleCombo();
				buildAgitatorSpeedCombo();
				this.buildMixingTypeCombo();
				setFields();

				setPlantTypeTextToLabel(lblScaleNo);
				setPlantTypeTextToLabel(lblDigitalAgitatorSpeed);
				setPlantTypeTextToLabel(lblAnalogAgitatorSpeed);
				setPlantTypeTextToLabel(lblMixingTimeInMinuts);

				// DATAMON plants have no mixing type or secondary scale row. Those rows and their
				// number labels lbl5 and lbl6 are hidden, and the remaining four rows move up one
				// 24-pixel step to line up with number labels 1 to 4: the scale row goes from 56
				// to 32 and mixing time from 128 to 104.
				if (this.coh.Plant_type == PLANT_TYPE.DATAMON)
				{
					this.cbMixingTypeMixing.Visible = false;
					this.lblMixingType.Visible = false;
					this.txtSecondaryScaleIdMixing.Visible =false;
					this.lblSecondaryScaleId.Visible =false;
					this.lbl5.Visible =false;
					this.lbl6.Visible =false;

					lblScaleNo.Top = 32;
					lblDigitalAgitatorSpeed.Top= 56;
					lblAnalogAgitatorSpeed.Top= 80;
					lblMixingTimeInMinuts.Top=104;

					this.cbScaleNo.Top = 32;
					this.cbDigitalAgitatorSpeed.Top= 56;
					this.txtAnalogAgitatorSpeed.Top= 80;
					this.txtMixingTimeInMinutsMixing.Top=104;
				}
				else
				{
					// Other plants use the six-row layout from InitializeComponent. Setting the
					// positions here also undoes a DATAMON shift if setData runs again on the same
					// control.
					this.cbMixingTypeMixing.Visible = true;
					this.lblMixingType.Visible = true;
					this.txtSecondaryScaleIdMixing.Visible =true;
					this.lblSecondaryScaleId.Visible =true;
					this.lbl5.Visible =true;
					this.lbl6.Visible =true;

					lblScaleNo.Top = 56;
					lblDigitalAgitatorSpeed.Top= 80;
					lblAnalogAgitatorSpeed.Top= 104;
					lblMixingTimeInMinuts.Top=128;

					this.cbScaleNo.Top = 56;
					this.cbDigitalAgitatorSpeed.Top= 80;
					this.txtAnalogAgitatorSpeed.Top= 104;
					this.txtMixingTimeInMinutsMixing.Top=128;
				}
				
			}
			catch(Exception ex)
			{
				// A DataValidatingException thrown directly, or wrapped once as the inner
				// exception, is shown as a translated validation message. Anything else is logged
				// with its stack trace and shown in a plain error box. The other handlers in this
				// file repeat this pattern.
				if(ex != null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
				// setFields assigns Text, which raises TextChanged and sets globalTextChanged.
				// Clearing it here keeps that load from looking like a pending user edit.
				this.isEditing = false;
				this.globalTextChanged  = false;
			}
		}

		private void setupHelpProvider()
		{
			this.helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}



		/// <summary>
		/// Binds the scale combo to scaleNoList, whose items are DictionaryEntry pairs, with Key as
		/// the stored value and Value as the shown text. RetrieveStructure creates the columns, so
		/// column 0 (Key) can be hidden and column 1 (Value) widened to the combo. It then selects
		/// the entry whose key text equals the entity's ScaleId, and leaves the combo unselected if
		/// none matches.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				this.cbScaleNo.DropDownList.DataSource = this.scaleNoList;
				this.cbScaleNo.DropDownList.DisplayMember = "Value";
				this.cbScaleNo.DropDownList.ValueMember = "Key";
				this.cbScaleNo.DropDownList.RetrieveStructure();
				this.cbScaleNo.DropDownList.Columns[1].Width = this.cbScaleNo.Width;
				this.cbScaleNo.DropDownList.Columns[0].Visible = false;
				ArrayList list = (ArrayList)this.cbScaleNo.DropDownList.DataSource;
				for (int i = 0; i < list.Count;i++)
				{
					DictionaryEntry item = (DictionaryEntry)(list[i]);
					// string.Concat turns a null key into an empty string instead of throwing, so
					// a null key just never matches.
					if(this.mixing.ScaleId.ToString() == string.Concat(item.Key))
					{
						this.cbScaleNo.Value  = ((DictionaryEntry)((ArrayList)this.cbScaleNo.DataSource)[i]).Key;
						break;
					}
				}

			}
			catch (Exception ex)
			{
			
				
				if(ex != null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
		/// Builds a two-entry list keyed by MIXING_TYPE values, with localized captions. Unlike the
		/// scale combo, ValueMember is Value, so the combo's Value is the caption text, and
		/// Mixing_Paint maps that text back to the key.
		/// </summary>
		private void buildMixingTypeCombo()
		{
			try
			{
				ArrayList list = new ArrayList();
				list.Add(new DictionaryEntry(MIXING_TYPE.Continious, this.coh.getConstText(CLIENT_LANGUAGE.CODE_CONTINIOUS_MIXING, this.coh.getUser().Language)));
				list.Add(new DictionaryEntry(MIXING_TYPE.Discontinuous, this.coh.getConstText(CLIENT_LANGUAGE.CODE_DISCONTINIOUS_MIXING, this.coh.getUser().Language)));

				this.cbMixingTypeMixing.DropDownList.DataSource = list;
				this.cbMixingTypeMixing.DropDownList.DisplayMember = "Value";
				this.cbMixingTypeMixing.DropDownList.ValueMember = "Value";
				this.cbMixingTypeMixing.DropDownList.RetrieveStructure();
				this.cbMixingTypeMixing.DropDownList.Columns[1].Width = this.cbMixingTypeMixing.Width;
				this.cbMixingTypeMixing.DropDownList.Columns[0].Visible = false;
				ArrayList items = (ArrayList)this.cbMixingTypeMixing.DropDownList.DataSource;
				for (int i = 0; i < items.Count;i++)
				{
					DictionaryEntry item = (DictionaryEntry)(items[i]);
					// Matching is by enum name. For a MixingType of Discontinuous, the second
					// entry's key gives the same string, and the combo Value becomes that entry's
					// localized caption.
					if(this.mixing.MixingType.ToString() == item.Key.ToString())
					{
						this.cbMixingTypeMixing.Value  = ((DictionaryEntry)((ArrayList)this.cbMixingTypeMixing.DataSource)[i]).Value;
						break;
					}
				}

			}
			catch (Exception ex)
			{
			
				
				if(ex != null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
		/// Works like buildScaleCombo, but with ValueMember set to Value. The entity's
		/// DigitalAgitatorSpeed is matched against each entry's key text, and the combo gets the
		/// matching entry's display value rather than its key.
		/// </summary>
		private void buildAgitatorSpeedCombo()
		{
			try
			{
				this.cbDigitalAgitatorSpeed.DropDownList.DataSource = this.agitatorSpeedList;
				this.cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
				this.cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
				this.cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
				this.cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = this.cbDigitalAgitatorSpeed.Width;
				this.cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;
				ArrayList list = (ArrayList)this.cbDigitalAgitatorSpeed.DropDownList.DataSource;
				for (int i = 0; i < list.Count;i++)
				{
					DictionaryEntry item = (DictionaryEntry)(list[i]);
					if(this.mixing.DigitalAgitatorSpeed.ToString()==string.Concat(item.Key))
					{
						this.cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)this.cbDigitalAgitatorSpeed.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch(Exception ex)
			{
			
				
				if(ex != null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
		/// Copies the three entity values into the text boxes as strings. Each assignment raises
		/// TextChanged, and setData clears the resulting flag afterwards.
		/// </summary>
		private void setFields()
		{
			try
			{
				this.txtAnalogAgitatorSpeed.Text = this.mixing.AnalogAgitatorSpeed.ToString();
				this.txtMixingTimeInMinutsMixing.Text = this.mixing.MixingTime.ToString();
				this.txtSecondaryScaleIdMixing.Text = this.mixing.SecondaryScaleId.ToString();
			}
			catch(Exception ex)
			{
			
				
				if(ex != null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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

		#region eventhandler

		/// <summary>
		/// Commits a user's scale choice through setScaleNo. The isEditing guard skips changes made
		/// during setData and blocks re-entry if the setter changes the combo text itself. The
		/// finally block reopens the guard even when the setter throws.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
		{
			if(!isEditing)
			{
				try
				{
					isEditing = true;
					setScaleNo(sender, e);
				}
				catch(Exception ex)
				{
			
				
					if(ex != null && ex is DataValidatingException )
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
		/// Same guarded pattern as cbScaleNo_TextChanged, committing through
		/// setDigitalAgitatorSpeed.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			if(!isEditing)
			{
				try
				{
					isEditing = true;
					setDigitalAgitatorSpeed(sender, e);
				}
				catch(Exception ex)
				{
			
				
					if(ex != null && ex is DataValidatingException )
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
		/// Runs the paint logic directly so the secondary scale box's enabled state follows the new
		/// mixing type at once. It then asks the ProgramProcessesCC four parent levels up to
		/// validate the combo. If the control sits in a different hierarchy, the cast throws and
		/// lands in the generic error branch.
		/// </summary>
		private void cbMixingTypeMixing_TextChanged(object sender, System.EventArgs e)
		{
			if(!isEditing)
			{
				isEditing = true;
				this.Mixing_Paint(null, null);
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch(Exception ex)
				{
			
				
					if(ex != null && ex is DataValidatingException )
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
		/// Handles Enter in any of the three text boxes, since all of them are wired to this
		/// handler. It only acts when an edit is pending, and passes the sending box on to
		/// setAnalogAgitatorSpeedKey.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			if(this.globalTextChanged)
			{
				if (e.KeyCode == Keys.Enter ||e.KeyCode == Keys.Return  )
				{
					try
					{
						setAnalogAgitatorSpeedKey(sender, e);
					}
					catch(Exception ex)
					{
			
				
						if(ex != null && ex is DataValidatingException )
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
						// Clearing the flag after a commit means the Validating event that follows
						// when focus leaves does not commit the same value a second time.
						this.globalTextChanged  = false;
					}
				}
			}
		}

		/// <summary>
		/// Commits a pending text-box edit when the box validates on losing focus. It does nothing
		/// if no TextChanged has occurred since the last commit or since setData.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, CancelEventArgs e)
		{		
			if (this.globalTextChanged)
			{
				try
				{
					setAnalogAgitatorSpeedValidating(sender, e);
				}
				catch(Exception ex)
				{
			
				
					if(ex != null && ex is DataValidatingException )
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
					this.globalTextChanged  = false;
				}
			}
		}

		/// <summary>
		/// Sends the box's text to the ProgramProcessesCC four parent levels up, with the
		/// CancelEventArgs and a null key event. txtKeyUp makes the same call with those two
		/// arguments swapped.
		/// </summary>
		private void txtValidating(object sender, CancelEventArgs e)
		{
			if(this.globalTextChanged)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox) sender).Text, sender, null, e);
				}
				catch(Exception ex)
				{
			
				
					if(ex != null && ex is DataValidatingException )
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
					this.globalTextChanged  = false;
				}
			}
		}

		/// <summary>
		/// Enter-key counterpart of txtValidating, guarded by the same pending-edit flag and
		/// clearing it afterwards.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			if(this.globalTextChanged)
			{
				if (e.KeyCode == Keys.Enter ||e.KeyCode == Keys.Return  )
				{
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox) sender).Text, sender, e, null);
					}
					catch(Exception ex)
					{
			
				
						if(ex != null && ex is DataValidatingException )
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if(ex!= null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
						this.globalTextChanged  = false;
					}
				}
			}
		}
		#endregion

		#region Designer

		/// <summary>
		/// Each input's Tag holds the name of its caption label. The positions set here are the
		/// six-row, non-DATAMON layout that setData may shift. All three text boxes share the
		/// txtAnalogAgitatorSpeed handlers and the txtAllowedKeyPress filter. MaxLength is 2 for
		/// mixing time and secondary scale id and 3 for analog agitator speed.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbMixingTypeMixing_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblG = new System.Windows.Forms.Label();
			this.lblMixingTimeInMinuts = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.txtMixingTimeInMinutsMixing = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
			this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lblScaleNo = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbMixingTypeMixing = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblMixingType = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.lblSecondaryScaleId = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.txtSecondaryScaleIdMixing = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblG);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 91;
			// 
			// lblG
			// 
			this.lblG.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblG.Location = new System.Drawing.Point(0, 0);
			this.lblG.Name = "lblG";
			this.lblG.Size = new System.Drawing.Size(376, 24);
			this.lblG.TabIndex = 1000;
			this.lblG.Text = "Mixing";
			this.lblG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMixingTimeInMinuts
			// 
			this.lblMixingTimeInMinuts.AutoSize = true;
			this.lblMixingTimeInMinuts.Location = new System.Drawing.Point(32, 128);
			this.lblMixingTimeInMinuts.Name = "lblMixingTimeInMinuts";
			this.lblMixingTimeInMinuts.Size = new System.Drawing.Size(110, 16);
			this.lblMixingTimeInMinuts.TabIndex = 90;
			this.lblMixingTimeInMinuts.Text = "Mixing time in minuts";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(10, 16);
			this.lbl4.TabIndex = 89;
			this.lbl4.Text = "4";
			// 
			// txtMixingTimeInMinutsMixing
			// 
			this.txtMixingTimeInMinutsMixing.Location = new System.Drawing.Point(240, 128);
			this.txtMixingTimeInMinutsMixing.MaxLength = 2;
			this.txtMixingTimeInMinutsMixing.Name = "txtMixingTimeInMinutsMixing";
			this.txtMixingTimeInMinutsMixing.Size = new System.Drawing.Size(120, 20);
			this.txtMixingTimeInMinutsMixing.TabIndex = 4;
			this.txtMixingTimeInMinutsMixing.Tag = "lblMixingTimeInMinuts";
			this.txtMixingTimeInMinutsMixing.Text = "";
			this.txtMixingTimeInMinutsMixing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixingTimeInMinutsMixing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMixingTimeInMinutsMixing.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtMixingTimeInMinutsMixing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtMixingTimeInMinutsMixing.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// txtAnalogAgitatorSpeed
			// 
			this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 104);
			this.txtAnalogAgitatorSpeed.MaxLength = 3;
			this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
			this.txtAnalogAgitatorSpeed.TabIndex = 3;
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
			this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 104);
			this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
			this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(127, 16);
			this.lblAnalogAgitatorSpeed.TabIndex = 88;
			this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
			// 
			// lblDigitalAgitatorSpeed
			// 
			this.lblDigitalAgitatorSpeed.AutoSize = true;
			this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
			this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
			this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
			this.lblDigitalAgitatorSpeed.TabIndex = 87;
			this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(10, 16);
			this.lbl3.TabIndex = 86;
			this.lbl3.Text = "3";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(10, 16);
			this.lbl2.TabIndex = 85;
			this.lbl2.Text = "2";
			// 
			// lblScaleNo
			// 
			this.lblScaleNo.AutoSize = true;
			this.lblScaleNo.Location = new System.Drawing.Point(32, 56);
			this.lblScaleNo.Name = "lblScaleNo";
			this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
			this.lblScaleNo.TabIndex = 84;
			this.lblScaleNo.Text = "Scale No.";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(10, 16);
			this.lbl1.TabIndex = 83;
			this.lbl1.Text = "1";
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
			this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
			this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
			this.cbDigitalAgitatorSpeed.TabIndex = 2;
			this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.ValueMember = "";
			this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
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
			this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbScaleNo.Location = new System.Drawing.Point(240, 56);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
			this.cbScaleNo.TabIndex = 1;
			this.cbScaleNo.Tag = "lblScaleNo";
			this.cbScaleNo.ValueMember = "";
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// cbMixingTypeMixing
			// 
			this.cbMixingTypeMixing.BackColor = System.Drawing.SystemColors.Window;
			this.cbMixingTypeMixing.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbMixingTypeMixing.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbMixingTypeMixing_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbMixingTypeMixing.DesignTimeLayout = cbMixingTypeMixing_DesignTimeLayout;
			this.cbMixingTypeMixing.DisplayMember = "";
			this.cbMixingTypeMixing.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMixingTypeMixing.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbMixingTypeMixing.Location = new System.Drawing.Point(240, 32);
			this.cbMixingTypeMixing.Name = "cbMixingTypeMixing";
			this.cbMixingTypeMixing.Size = new System.Drawing.Size(120, 20);
			this.cbMixingTypeMixing.TabIndex = 0;
			this.cbMixingTypeMixing.Tag = "lblMixingType";
			this.cbMixingTypeMixing.ValueMember = "";
			this.cbMixingTypeMixing.TextChanged += new System.EventHandler(this.cbMixingTypeMixing_TextChanged);
			// 
			// lblMixingType
			// 
			this.lblMixingType.AutoSize = true;
			this.lblMixingType.Location = new System.Drawing.Point(32, 32);
			this.lblMixingType.Name = "lblMixingType";
			this.lblMixingType.Size = new System.Drawing.Size(61, 16);
			this.lblMixingType.TabIndex = 94;
			this.lblMixingType.Text = "Mixing type";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(10, 16);
			this.lbl5.TabIndex = 93;
			this.lbl5.Text = "5";
			// 
			// lblSecondaryScaleId
			// 
			this.lblSecondaryScaleId.AutoSize = true;
			this.lblSecondaryScaleId.Location = new System.Drawing.Point(32, 152);
			this.lblSecondaryScaleId.Name = "lblSecondaryScaleId";
			this.lblSecondaryScaleId.TabIndex = 97;
			this.lblSecondaryScaleId.Text = "Secondary scale id";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(10, 16);
			this.lbl6.TabIndex = 96;
			this.lbl6.Text = "6";
			// 
			// txtSecondaryScaleIdMixing
			// 
			this.txtSecondaryScaleIdMixing.Location = new System.Drawing.Point(240, 152);
			this.txtSecondaryScaleIdMixing.MaxLength = 2;
			this.txtSecondaryScaleIdMixing.Name = "txtSecondaryScaleIdMixing";
			this.txtSecondaryScaleIdMixing.Size = new System.Drawing.Size(120, 20);
			this.txtSecondaryScaleIdMixing.TabIndex = 5;
			this.txtSecondaryScaleIdMixing.Tag = "lblSecondaryScaleId";
			this.txtSecondaryScaleIdMixing.Text = "";
			this.txtSecondaryScaleIdMixing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSecondaryScaleIdMixing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtSecondaryScaleIdMixing.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtSecondaryScaleIdMixing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtSecondaryScaleIdMixing.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// Mixing
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lblSecondaryScaleId);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.txtSecondaryScaleIdMixing);
			this.Controls.Add(this.cbMixingTypeMixing);
			this.Controls.Add(this.lblMixingType);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.cbScaleNo);
			this.Controls.Add(this.cbDigitalAgitatorSpeed);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.lblMixingTimeInMinuts);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.txtMixingTimeInMinutsMixing);
			this.Controls.Add(this.txtAnalogAgitatorSpeed);
			this.Controls.Add(this.lblAnalogAgitatorSpeed);
			this.Controls.Add(this.lblDigitalAgitatorSpeed);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lblScaleNo);
			this.Controls.Add(this.lbl1);
			this.Name = "Mixing";
			this.Size = new System.Drawing.Size(376, 712);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Mixing_Paint);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Setting Handled keeps any character not in allowedKeyPress out of the box. The test is
		/// per character, so it also applies to control characters such as Backspace.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}
		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on explicit disposal, not from a finalizer.
			// The base call then disposes the child controls.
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

		/// <summary>
		/// Shared TextChanged handler for all three text boxes. It only marks an edit as pending;
		/// the KeyUp and Validating handlers decide when to commit it.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			this.globalTextChanged = true;
		}

		/// <summary>
		/// Maps the combo's shown caption back to its MIXING_TYPE key and enables the secondary
		/// scale box only for Discontinuous. It runs on every paint, and also from the combo's
		/// TextChanged handler with null arguments, which works because neither argument is read.
		/// If the data source is null or no caption matches, for example while the combo is empty,
		/// the enabled state is left as it was.
		/// </summary>
		private void Mixing_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ArrayList list = (ArrayList)this.cbMixingTypeMixing.DataSource;
			if(list!=null)
			{
				lock(list.SyncRoot)
				{
					foreach(DictionaryEntry item in list)
					{
						// Trim removes surrounding spaces from the combo text; otherwise the
						// comparison is exact and case-sensitive.
						if(item.Value.ToString() == this.cbMixingTypeMixing.Text.Trim())
						{
							if(item.Key.ToString() == MIXING_TYPE.Discontinuous.ToString())
							{
								this.txtSecondaryScaleIdMixing.Enabled= true;
							}
							else
							{
								this.txtSecondaryScaleIdMixing.Enabled = false;
							}
						}
					}
				}
			}
		}
	}
}
