using System;
using System.Windows.Forms;
using System.Drawing;
using Lanrarex.Ixvario;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Summary description for Return.
	/// </summary>
	public class Return : SuperProgramLine
	{
		/// <summary>
		/// Docked to the top at 24 pixels high, and filled by the heading label.
		/// </summary>
		private Panel pnlProgramLineCC;
		/// <summary>
		/// Keeps the entity passed to setData.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.Return returnCC;
		private System.Windows.Forms.Label lblJ;
		private System.ComponentModel.Container components = null;

		public Return()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();		 
		}

		/// <summary>
		/// Sets the help keyword, keeps the entity, then replaces the designer's "Return" label
		/// text with the constant text looked up for the current user's language.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.Return programLine)
		{
			setupHelpProvider();		
			returnCC = programLine;
			lblJ.Text = coh.getConstText(CoC.P13651,coh.getUser().Language);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblJ = new System.Windows.Forms.Label();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblJ);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 82;
			// 
			// lblJ
			// 
			this.lblJ.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblJ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblJ.Location = new System.Drawing.Point(0, 0);
			this.lblJ.Name = "lblJ";
			this.lblJ.Size = new System.Drawing.Size(376, 24);
			this.lblJ.TabIndex = 1000;
			this.lblJ.Text = "Return";
			this.lblJ.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Return
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.pnlProgramLineCC);
			this.Name = "Return";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null unless something assigns it, so the check avoids a null
				// dereference.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void setupHelpProvider()
		{
			// helpProvider1 is not declared here, so it comes from SuperProgramLine; each setData
			// call sets the same keyword again.
			helpProvider1. SetHelpKeyword(this, "Stier.htm");		
		}

	}
}
