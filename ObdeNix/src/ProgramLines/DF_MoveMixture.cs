/*
 * Builds a fixed display panel with no input fields: a single underlined header label docked into
 * a top strip. The constructor runs InitializeComponent and then setData. setData attaches the
 * help keyword and, when a user is logged in, replaces the header with the translated cleanup
 * caption. Errors during that setup go through three-way handling: validation errors are shown
 * translated, and all others are logged and shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	#region Class MoveMixture
	public class DF_MoveMixture : SuperProgramLine
	{
		#region Fields
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblR;
		private System.ComponentModel.Container components;
		#endregion

		#region Constructors
		public DF_MoveMixture()
		{
			// InitializeComponent must run first so lblR exists before setData writes to it.
			InitializeComponent();
			setData();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Calling this again only repeats the same two steps, so repeated calls have no cumulative
		/// effect.
		/// </summary>
		public void setData()
		{
			try
			{
				setupHelpProvider();
				// Without a logged-in user the label keeps the designer text "Database cleanup",
				// and no user-specific translation is looked up.
				if (coh.getUser() != null)
				{
					lblR.Text = coh.getConstText(CLIENT_LANGUAGE.LBL_MW_DATABASE_CLEANUP, coh.getUser().Language);
				}
			}
			catch (Exception ex)
			{
				// A DataValidatingException, raised directly or wrapped one level deep as
				// InnerException, is shown as a translated message and is not logged.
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
					// All other errors are logged with their stack trace, then shown to the user.
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region InitializeComponent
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
		#endregion

		#region Code inside the designated designer block was moved below, so it will NOT be modified by Visual Studio Designer
		private void setupHelpProvider()
		{
			// F1 on this panel opens the "Stier.htm" help page.
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		private void InitializeComponent()
		{
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblR = new System.Windows.Forms.Label();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblR);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(392, 24);
			this.pnlProgramLineCC.TabIndex = 80;
			// 
			// lblR
			// 
			this.lblR.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblR.Location = new System.Drawing.Point(0, 0);
			this.lblR.Name = "lblR";
			this.lblR.Size = new System.Drawing.Size(392, 24);
			this.lblR.TabIndex = 1000;
			this.lblR.Text = "Database cleanup";
			this.lblR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// DatabaseCleaner
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.pnlProgramLineCC);
			this.Name = "DatabaseCleaner";
			this.Size = new System.Drawing.Size(392, 640);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
