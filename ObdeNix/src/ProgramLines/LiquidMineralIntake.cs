using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Summary description for LiquidMineralIntake.
	/// </summary>
	public class LiquidMineralIntake : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This screen has no fields to fill, so it exposes no setData.
		/// </summary>
		public LiquidMineralIntake()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true; the base class still runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Name = "LiquidMineralIntake";
			this.Size = new System.Drawing.Size(328, 624);
		}
		#endregion
	}
}
