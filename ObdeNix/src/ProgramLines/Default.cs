/*
 * Shows one underlined, centered label in a panel docked to the top of the control; it reads "No
 * activity" until setData replaces it with a constant text in the current user's language. The
 * constructor builds the controls first and then calls setData, which also sets the help keyword.
 * Errors in setData are shown as translated validation messages, or else logged and shown in an
 * error box.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// This class is a user control representing the Default program line.
	/// </summary>
	public class Default : SuperProgramLine
	{
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblDefault;
	
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Default()
		{
			/* Initialize the frame */
			InitializeComponent();
			// Must follow InitializeComponent, because setData writes to lblDefault, which is null
			// until then.
			setData();

		}

        #region Private Method(s)

        public void setData()
        {
            try
            {
                this.setupHelpProvider();
                // With no user, the label keeps its designer text "No activity".
                if (coh.getUser() != null)
			    {
                    this.lblDefault.Text = coh.getConstText(CONST_TABLE_NAME.Ixvario_App_NAME, coh.getUser().Language);
			    }
            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                {                    
                    UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                {                    
                    // A DataValidatingException wrapped as the inner exception is handled the same
                    // way, but the outer exception is the one passed on.
                    UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }                
                else 
                {
                    // Any other exception is logged with its stack trace, then shown in an error
                    // box.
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
			this.lblDefault = new System.Windows.Forms.Label();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblDefault);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 79;
			// 
			// lblDefault
			// 
			this.lblDefault.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblDefault.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDefault.Location = new System.Drawing.Point(0, 0);
			this.lblDefault.Name = "lblDefault";
			this.lblDefault.Size = new System.Drawing.Size(376, 24);
			this.lblDefault.TabIndex = 1000;
			this.lblDefault.Text = "No activity";
			this.lblDefault.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Default
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.pnlProgramLineCC);
			this.Name = "Default";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
