/*
 * Shows the panel for the database cleanup program line, which has only a heading and no editable
 * fields. Once the constructor has built the controls, setData sets the panel's help keyword and
 * replaces the heading with the translated text for the logged-in user's language. Any failure
 * there is shown to the user rather than thrown.
 */
using System;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// This class is a user control representing the DatabaseCleaner program line. The step has
	/// no settings of its own, so the panel only shows its heading.
	/// </summary>
	public class DatabaseCleaner : SuperProgramLine
	{
		/// <summary>
		/// Docked at the top of the control; it holds only the heading label, which fills it.
		/// </summary>
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblDatabaseCleaner;
	
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DatabaseCleaner()
		{
			/* Initialize the frame */
			InitializeComponent();
		}

        #region Private Method(s)

        /// <summary>
        /// Sets the help keyword first, so the keyword is in place even when no user is logged in
        /// and the heading keeps its designer text.
        /// </summary>
        public void setData()
        {
            try
            {
                this.setupHelpProvider();
                // Without a logged-in user the label keeps its designer text.
                if (coh.getUser() != null)
			    {
                    this.lblDatabaseCleaner.Text = coh.getConstText(CLIENT_LANGUAGE.LBL_MW_DATABASE_CLEANUP, coh.getUser().Language);
			    }
            }
            catch (Exception exc)
            {
                // Validation errors, whether direct or wrapped as the inner exception, get the
                // translated message; anything else is logged with its stack trace and shown as
                // is, so no exception leaves this method.
                if (exc != null && exc is DataValidatingException)
                {                    
                    UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                {                    
                    UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }                
                else 
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        /// <summary>
		/// Clean up any resources being used.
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
		#region Component Designer generated code

        /// <summary>
        /// Points the base class's help provider at the topic for this panel.
        /// </summary>
        private void setupHelpProvider()
        {
            this.helpProvider1.SetHelpKeyword((Control)this, "Stier.htm");
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblDatabaseCleaner = new System.Windows.Forms.Label();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblDatabaseCleaner);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 79;
			// 
			// lblDatabaseCleaner
			// 
			this.lblDatabaseCleaner.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblDatabaseCleaner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDatabaseCleaner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDatabaseCleaner.Location = new System.Drawing.Point(0, 0);
			this.lblDatabaseCleaner.Name = "lblDatabaseCleaner";
			this.lblDatabaseCleaner.Size = new System.Drawing.Size(376, 24);
			this.lblDatabaseCleaner.TabIndex = 1000;
			this.lblDatabaseCleaner.Text = "Database cleaner";
			this.lblDatabaseCleaner.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// DatabaseCleaner
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.pnlProgramLineCC);
			this.Name = "DatabaseCleaner";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
