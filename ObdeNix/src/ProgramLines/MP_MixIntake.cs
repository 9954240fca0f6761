/*
 * Edits one mix intake program line: a drop-down for when the preparation starts and two numeric
 * text boxes for the first and last mix silo. setData stores the entity, sets the help keyword,
 * fills the boxes through setFields, builds and selects the drop-down choices and translates the
 * heading, with isEditing set so the combo's change handler stays quiet. Afterwards a changed
 * combo choice goes straight to validateCombo, while text box edits are only marked as changed and
 * sent to validateTextbox on Enter or when the box loses focus. Both targets are on the
 * ProgramProcessesCC four parents up, and errors are shown to the user, never thrown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Editor panel for one mix intake program line of the mill plant: when the preparation starts and
	/// the range of mix silos it fills. Every user edit is passed to the ProgramProcessesCC found four
	/// parents up.
	/// </summary>
	public class MP_MixIntake : SuperProgramLine
	{
		#region Variables
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblA;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lblPreparationStart;
		/// <summary>
		/// Shows the translated texts; its value is the text of the chosen entry, not the enum
		/// value, because both the display and value members point at Value.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPreparationStartMP_MixIntake;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lblMixSiloFrom;
		/// <summary>
		/// Together with txtMixSiloToMP_MixIntake it holds the silo range; both boxes share the
		/// txt_ handlers and the single globalTextChanged flag.
		/// </summary>
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMixSiloFromMP_MixIntake;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lblMixSiloTo;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMixSiloToMP_MixIntake;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by setData and read by setFields and buildPreparationStartCombo; both fail into the
		/// error message box if it is still null.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixIntake programLine;
		#endregion

		#region Constructor
		public MP_MixIntake()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region SetData
		/// <summary>
		/// Loads a program line into the panel.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixIntake programLine)
		{
			try
			{
				// While this is true, the change handlers skip validation, so filling the controls
				// here does not send every value back to the parent.
				isEditing = true;
				this.programLine = programLine;
				this.helpProvider1.SetHelpKeyword((Control)this, "Stier.htm");
				// The text boxes are filled before the combo is built; their TextChanged sets
				// globalTextChanged, which the finally block clears.
				setFields();
				// Runs after the entity is stored, because the selection it makes is read from
				// programLine.
				buildPreparationStartCombo();
				lblA.Text = coh.getConstText(CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_MixIntake, coh.getUser().Language);
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				isEditing = false;
				// Resets the text flag so the loaded values are not sent to the parent as user
				// edits.
				globalTextChanged = false;
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbPreparationStartMP_MixIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblA = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lblPreparationStart = new System.Windows.Forms.Label();
			this.cbPreparationStartMP_MixIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lblMixSiloFrom = new System.Windows.Forms.Label();
			this.txtMixSiloFromMP_MixIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lblMixSiloTo = new System.Windows.Forms.Label();
			this.txtMixSiloToMP_MixIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.pnlProgramLineCC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbPreparationStartMP_MixIntake)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblA);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 90;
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
			this.lblA.Text = "Mix intake";
			this.lblA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(13, 13);
			this.lbl1.TabIndex = 121;
			this.lbl1.Text = "1";
			// 
			// lblPreparationStart
			// 
			this.lblPreparationStart.AutoSize = true;
			this.lblPreparationStart.Location = new System.Drawing.Point(32, 32);
			this.lblPreparationStart.Name = "lblPreparationStart";
			this.lblPreparationStart.Size = new System.Drawing.Size(120, 13);
			this.lblPreparationStart.TabIndex = 141;
			this.lblPreparationStart.Text = "Preparation start";
			// 
			// cbPreparationStartMP_MixIntake
			// 
			this.cbPreparationStartMP_MixIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbPreparationStartMP_MixIntake.DesignTimeLayout = cbPreparationStartMP_MixIntake_DesignTimeLayout;
			this.cbPreparationStartMP_MixIntake.Location = new System.Drawing.Point(240, 32);
			this.cbPreparationStartMP_MixIntake.Name = "cbPreparationStartMP_MixIntake";
			this.cbPreparationStartMP_MixIntake.SelectedIndex = -1;
			this.cbPreparationStartMP_MixIntake.SelectedItem = null;
			this.cbPreparationStartMP_MixIntake.Size = new System.Drawing.Size(120, 20);
			this.cbPreparationStartMP_MixIntake.TabIndex = 1;
			this.cbPreparationStartMP_MixIntake.TextChanged += new System.EventHandler(this.combo_TextChanged);
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(13, 13);
			this.lbl2.TabIndex = 122;
			this.lbl2.Text = "2";
			// 
			// lblMixSiloFrom
			// 
			this.lblMixSiloFrom.AutoSize = true;
			this.lblMixSiloFrom.Location = new System.Drawing.Point(32, 56);
			this.lblMixSiloFrom.Name = "lblMixSiloFrom";
			this.lblMixSiloFrom.Size = new System.Drawing.Size(120, 13);
			this.lblMixSiloFrom.TabIndex = 142;
			this.lblMixSiloFrom.Text = "Mix silo from";
			// 
			// txtMixSiloFromMP_MixIntake
			// 
			this.txtMixSiloFromMP_MixIntake.Location = new System.Drawing.Point(240, 56);
			this.txtMixSiloFromMP_MixIntake.MaxLength = 5;
			this.txtMixSiloFromMP_MixIntake.Name = "txtMixSiloFromMP_MixIntake";
			this.txtMixSiloFromMP_MixIntake.Size = new System.Drawing.Size(120, 20);
			this.txtMixSiloFromMP_MixIntake.TabIndex = 2;
			this.txtMixSiloFromMP_MixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixSiloFromMP_MixIntake.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtMixSiloFromMP_MixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txtMixSiloFromMP_MixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
			this.txtMixSiloFromMP_MixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(13, 13);
			this.lbl3.TabIndex = 123;
			this.lbl3.Text = "3";
			// 
			// lblMixSiloTo
			// 
			this.lblMixSiloTo.AutoSize = true;
			this.lblMixSiloTo.Location = new System.Drawing.Point(32, 80);
			this.lblMixSiloTo.Name = "lblMixSiloTo";
			this.lblMixSiloTo.Size = new System.Drawing.Size(120, 13);
			this.lblMixSiloTo.TabIndex = 143;
			this.lblMixSiloTo.Text = "Mix silo to";
			// 
			// txtMixSiloToMP_MixIntake
			// 
			this.txtMixSiloToMP_MixIntake.Location = new System.Drawing.Point(240, 80);
			this.txtMixSiloToMP_MixIntake.MaxLength = 5;
			this.txtMixSiloToMP_MixIntake.Name = "txtMixSiloToMP_MixIntake";
			this.txtMixSiloToMP_MixIntake.Size = new System.Drawing.Size(120, 20);
			this.txtMixSiloToMP_MixIntake.TabIndex = 3;
			this.txtMixSiloToMP_MixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixSiloToMP_MixIntake.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtMixSiloToMP_MixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txtMixSiloToMP_MixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
			this.txtMixSiloToMP_MixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// MP_MixIntake
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.lblPreparationStart);
			this.Controls.Add(this.cbPreparationStartMP_MixIntake);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lblMixSiloFrom);
			this.Controls.Add(this.txtMixSiloFromMP_MixIntake);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lblMixSiloTo);
			this.Controls.Add(this.txtMixSiloToMP_MixIntake);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Name = "MP_MixIntake";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbPreparationStartMP_MixIntake)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region SetFields
		/// <summary>
		/// Copies the stored values into the text boxes.
		/// </summary>
		public void setFields()
		{
			try
			{
				// Both silo numbers are shown in their plain ToString form; the five-character
				// limit of the boxes applies only to typing, not to this assignment.
				txtMixSiloFromMP_MixIntake.Text = programLine.MixSiloFrom.ToString();
				txtMixSiloToMP_MixIntake.Text = programLine.MixSiloTo.ToString();
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildPreparationStartCombo
		/// <summary>
		/// Builds the three preparation-start choices, 0 to 2, and selects the stored one. Key is
		/// the enum value, Value the translated text shown.
		/// </summary>
		private void buildPreparationStartCombo()
		{
			try
			{
				// Each entry pairs a PREPARATIONTYPE value with its translated text; the list
				// order fixes the order in the drop-down.
				ArrayList preparationStartAL = new ArrayList();
				preparationStartAL.Add(new DictionaryEntry((PREPARATIONTYPE)0, coh.getConstText(CLIENT_LANGUAGE.PREPARATION_START_BEFORE, coh.getUser().Language)));
				preparationStartAL.Add(new DictionaryEntry((PREPARATIONTYPE)1, coh.getConstText(CLIENT_LANGUAGE.PREPARATION_START_MIDDLE, coh.getUser().Language)));
				preparationStartAL.Add(new DictionaryEntry((PREPARATIONTYPE)2, coh.getConstText(CLIENT_LANGUAGE.PREPARATION_START_BELOW, coh.getUser().Language)));

				cbPreparationStartMP_MixIntake.DropDownList.DataSource = preparationStartAL;
				cbPreparationStartMP_MixIntake.DropDownList.DisplayMember = "Value";
				cbPreparationStartMP_MixIntake.DropDownList.ValueMember = "Value";
				// Creates the columns from the entries' properties; the code treats column 0 as
				// Key, which is hidden, and column 1 as Value, which is widened to the combo.
				cbPreparationStartMP_MixIntake.DropDownList.RetrieveStructure();
				cbPreparationStartMP_MixIntake.DropDownList.Columns[1].Width = cbPreparationStartMP_MixIntake.Width;
				cbPreparationStartMP_MixIntake.DropDownList.Columns[0].Visible = false;

				// Matches on the string form of the enum; for example, a stored PreparationStart
				// whose ToString equals that of (PREPARATIONTYPE)1 selects the second entry. With
				// no match the combo keeps SelectedIndex -1 and shows nothing.
				for (int i = 0; i < preparationStartAL.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)preparationStartAL[i];
					if (programLine.PreparationStart.ToString() == de.Key.ToString())
					{
						// Selects by Value, the translated text, since that is the value member;
						// while setData runs, the TextChanged this raises is ignored through
						// isEditing.
						cbPreparationStartMP_MixIntake.Value = de.Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region combo_TextChanged
		/// <summary>
		/// Sends a changed choice to the parent for validation unless the panel is loading.
		/// </summary>
		private void combo_TextChanged(object sender, System.EventArgs e)
		{
			// Skips changes made while the panel is loading or while a validation started by this
			// handler is still running.
			if (!isEditing)
			{
				try
				{
					// Set before calling the parent so that any combo change made during
					// validateCombo does not call back in here; the finally block clears it.
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
			catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}
		#endregion

		#region Textbox validating
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the keys in allowedKeyPress (digits and editing keys) reach the box.
			if(!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Either silo box sets the one flag, and setData or the end of a validation clears it.
		/// </summary>
		private void txt_TextChanged(object sender, System.EventArgs e)
		{
			globalTextChanged = true;
		}

		/// <summary>
		/// Validates a text box on Enter, but only if its text changed since the last validation.
		/// </summary>
		private void txt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// If one box was edited and Enter is then pressed in the other, the flag is still set
			// and the other box's text is what gets sent.
			if(globalTextChanged && e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// The KeyEventArgs go in the third argument and the cancel arguments are null; a
				// panel not nested four levels below a ProgramProcessesCC makes the cast throw
				// into the generic error branch.
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender,e,null);
				}
			catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Cleared even after a failed validation, so leaving the box afterwards does
					// not send the same text again.
					globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Validates on focus loss when the text changed.
		/// </summary>
		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Validating fires when focus leaves the box; after an Enter validation the flag is
			// already false and nothing is sent.
			if(globalTextChanged)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender,null,e);
				}
			catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Clears the flag whatever the outcome, so each edit reaches the parent at
					// most once.
					globalTextChanged = false;
				}
			}
		}
		#endregion
	}
}
