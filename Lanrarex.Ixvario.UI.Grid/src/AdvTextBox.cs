using System;
using System.Windows.Forms;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// The text box of the ObdeNix forms (kept in CustomControlCL.dll with the grid). A box whose Tag starts with "CLOSE_ON_ESC" raises
	/// closeFormEvent when Escape is pressed in it, so the dialog holding it can close itself.
	/// </summary>
	public class AdvTextBox : TextBox
	{
		public delegate void CloseFormDelegate();
		public event CloseFormDelegate closeFormEvent;

		public AdvTextBox()
		{
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape && Tag is string && ((string)Tag).StartsWith("CLOSE_ON_ESC") && closeFormEvent != null)
			{
				closeFormEvent();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
