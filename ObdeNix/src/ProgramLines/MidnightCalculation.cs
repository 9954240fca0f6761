/*
 * Shows a heading and one check box for the DeleteSoftAlarms flag of a MidnightCalculation
 * business entity. setData first registers the help keyword, then keeps the entity, localizes the
 * heading and copies the flag into the check box through setFields. A space-key release or
 * left-button release on the check box is handed to the ProgramProcessesCC four parents up through
 * validateCheckBox. Every handler routes failures the same way: validation errors are shown
 * translated, and anything else is logged and shown in an error box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Summary description for MidnightCalculation.
	/// </summary>
	public class MidnightCalculation : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblQ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblDeleteSoftAlarms;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.CheckBox cbDeleteSoftAlarms;
		/// <summary>
		/// Null until setData assigns it; setFields reads it and so depends on setData running
		/// first.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.MidnightCalculation midnightCalculation = null;

		public MidnightCalculation()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The heading is only localized when a user is available; otherwise the designer text
		/// "Midnight calculation" stays.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.MidnightCalculation programline)
		{
			try
			{
				// Set up context sensitive help.
				setupHelpProvider();

				this.midnightCalculation = programline;

				if(coh.getUser()!=null)
				{
					lblQ.Text = coh.getConstText(CLIENT_LANGUAGE.cstMidnightCalculation, coh.getUser().Language);
				}
                
				setFields();
			}
			catch (Exception ex)
			{
				// A DataValidatingException, whether thrown directly or wrapped as the inner
				// exception, gets a translated message; the outer exception is passed in both
				// cases.
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null &&
					ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					// Any other exception is logged with its stack trace and then shown to the
					// user, so setData itself never throws.
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void setFields()
		{
			try
			{
				// A null entity throws NullReferenceException here, which falls through to the
				// log-and-show branch below.
				cbDeleteSoftAlarms.Checked = midnightCalculation.DeleteSoftAlarms;
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null &&
					ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void cb_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The event fires on key release, so with space the check box has already toggled
			// before validation runs.
			if (e.KeyCode == Keys.Space)
			{
				// CheckBox is changed by using space first.
				try
				{
					((ProgramProcessesCC) this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null &&
						ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}
		private void cb_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right and middle button releases are ignored, so only left clicks trigger
			// validation.
			if (e.Button.Equals(MouseButtons.Left))
			{
				// If any of the four parents is null, or the fourth is not a ProgramProcessesCC,
				// the resulting exception is logged and shown rather than propagated.
				try
				{
					((ProgramProcessesCC) this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null &&
						ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblQ = new System.Windows.Forms.Label();
			this.lblDeleteSoftAlarms = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbDeleteSoftAlarms = new System.Windows.Forms.CheckBox();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblQ);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 89;
			// 
			// lblQ
			// 
			this.lblQ.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblQ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblQ.Location = new System.Drawing.Point(0, 0);
			this.lblQ.Name = "lblQ";
			this.lblQ.Size = new System.Drawing.Size(376, 24);
			this.lblQ.TabIndex = 1000;
			this.lblQ.Text = "Midnight calculation";
			this.lblQ.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDeleteSoftAlarms
			// 
			this.lblDeleteSoftAlarms.AutoSize = true;
			this.lblDeleteSoftAlarms.Location = new System.Drawing.Point(33, 30);
			this.lblDeleteSoftAlarms.Name = "lblDeleteSoftAlarms";
			this.lblDeleteSoftAlarms.Size = new System.Drawing.Size(91, 13);
			this.lblDeleteSoftAlarms.TabIndex = 162;
			this.lblDeleteSoftAlarms.Text = "Delete soft alarms";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(9, 30);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(13, 13);
			this.lbl1.TabIndex = 161;
			this.lbl1.Text = "1";
			// 
			// cbDeleteSoftAlarms
			// 
			this.cbDeleteSoftAlarms.AutoSize = true;
			this.cbDeleteSoftAlarms.Location = new System.Drawing.Point(346, 30);
			this.cbDeleteSoftAlarms.Name = "cbDeleteSoftAlarms";
			this.cbDeleteSoftAlarms.Size = new System.Drawing.Size(15, 14);
			this.cbDeleteSoftAlarms.TabIndex = 160;
			this.cbDeleteSoftAlarms.UseVisualStyleBackColor = true;
			this.cbDeleteSoftAlarms.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_KeyUp);
			this.cbDeleteSoftAlarms.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cb_MouseUp);
			// 
			// MidnightCalculation
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lblDeleteSoftAlarms);
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.cbDeleteSoftAlarms);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Name = "MidnightCalculation";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// The components container is only disposed on an explicit Dispose call, not from a
        /// finalizer; base disposal always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Set up context sensitive help
		/// </summary>
		private void setupHelpProvider()
		{
			// Set up context sensitive help.
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

	}
}
