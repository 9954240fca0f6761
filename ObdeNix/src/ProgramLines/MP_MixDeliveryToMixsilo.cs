/*
 * Edits the single setting of one mix delivery program line, the mixing time before delivery, in a
 * numeric text box. setData stores the business entity, sets the help keyword, copies the stored
 * value into the box through setFields and translates the heading. After that, typing marks the
 * text as changed. Pressing Enter or leaving the box hands the new text to the ProgramProcessesCC
 * four parents up, which does the actual validation, and the change flag is cleared after each
 * hand-over so an edit is sent only once. Errors at any stage are reported to the user rather than
 * thrown.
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
	/// Editor panel for one mix delivery program line of the mill plant: the mixing time before the mix
	/// is delivered to the mix silo. Every user edit is passed to the ProgramProcessesCC found four
	/// parents up.
	/// </summary>
	public class MP_MixDeliveryToMixsilo : SuperProgramLine
	{
		#region Variables
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblA;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lblMixingTimeBeforeDelivery;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The entity being edited, set by setData and read by setFields; if setFields runs while
		/// it is still null, the resulting exception ends in the error message box.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixDeliveryToMixsilo programLine;
		#endregion

		#region Constructor
		public MP_MixDeliveryToMixsilo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region SetData
		/// <summary>
		/// Loads a program line into the panel.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixDeliveryToMixsilo programLine)
		{
			try
			{
				// While this is true, the change handlers skip validation, so filling the controls
				// here does not send every value back to the parent.
				isEditing = true;
				this.programLine = programLine;
				this.helpProvider1.SetHelpKeyword((Control)this, "Stier.htm");
				// Fills the box before the heading; the TextChanged this raises sets
				// globalTextChanged, which the finally block clears again.
				setFields();
				// A null user makes this line throw, which lands in the catch below and leaves the
				// designer heading text in place.
				lblA.Text = coh.getConstText(CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_MixDeliveryToMixsilo, coh.getUser().Language);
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
				// Clearing the flag here makes the value just loaded count as unchanged, so
				// neither Enter nor leaving the box sends it to the parent until the user types.
				globalTextChanged = false;
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the designer component container, if there is one, only on an explicit dispose,
		/// then lets the base class release the rest.
		/// </summary>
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

			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblA = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lblMixingTimeBeforeDelivery = new System.Windows.Forms.Label();
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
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
			this.lblA.Text = "Mix delivery to mix silo";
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
			// lblMixingTimeBeforeDelivery
			// 
			this.lblMixingTimeBeforeDelivery.AutoSize = true;
			this.lblMixingTimeBeforeDelivery.Location = new System.Drawing.Point(32, 32);
			this.lblMixingTimeBeforeDelivery.Name = "lblMixingTimeBeforeDelivery";
			this.lblMixingTimeBeforeDelivery.Size = new System.Drawing.Size(120, 13);
			this.lblMixingTimeBeforeDelivery.TabIndex = 141;
			this.lblMixingTimeBeforeDelivery.Text = "Mixing time before delivery";
			// 
			// txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo
			// 
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.Location = new System.Drawing.Point(240, 32);
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.MaxLength = 5;
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.Name = "txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo";
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.Size = new System.Drawing.Size(120, 20);
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.TabIndex = 1;
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
			this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			// 
			// MP_MixDeliveryToMixsilo
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.lblMixingTimeBeforeDelivery);
			this.Controls.Add(this.txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Name = "MP_MixDeliveryToMixsilo";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);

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
				txtMixingTimeBeforeDeliveryMP_MixDeliveryToMixsilo.Text = programLine.MixingTimeBeforeDelivery.ToString();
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

		#region Textbox validating
		/// <summary>
		/// Setting Handled drops a rejected character before it reaches the box's text.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the keys in allowedKeyPress (digits and editing keys) reach the box.
			if(!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// The flag is cleared only after a validation attempt or by setData, so it marks text not
		/// yet sent to the parent.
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
			// Reacts to Enter on key release; other keys leave the flag set, so the change is
			// still sent when the box loses focus.
			if(globalTextChanged && e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// The parent receives the KeyEventArgs with the cancel arguments left null, the
				// reverse of txt_Validating. If the panel is not nested exactly four levels below
				// a ProgramProcessesCC, the cast or a null parent throws and the generic error
				// branch reports it.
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
					// Cleared even when validation failed, so the same text is not sent again on
					// focus loss; the user must edit it to retry.
					globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Validates on focus loss when the text changed.
		/// </summary>
		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs when focus leaves the box; an Enter that already validated the text has cleared
			// the flag, so nothing is sent then.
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
					// Cleared in every case, as on the Enter path, so one edit leads to at most
					// one call to the parent.
					globalTextChanged = false;
				}
			}
		}
		#endregion
	}
}
