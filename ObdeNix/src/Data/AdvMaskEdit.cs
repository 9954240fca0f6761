/*
 * Mask edit box that intercepts Escape, reverting the last edit and clearing undo history without
 * passing the key on.
 */
using Janus.Windows.GridEX.EditControls;

namespace Lanrarex.Ixvario.UI.Data
{
	public class AdvMaskEdit : MaskEdit
	{
		const int WM_KEYDOWN = 0x0100;
		const int WM_KEYUP = 0x0101;
		public AdvMaskEdit()
		{
			
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// For key messages, the low 16 bits of WParam hold the virtual key code.
			System.Windows.Forms.Keys keyCode =
				(System.Windows.Forms.Keys) ((int)m.WParam & 0xFFFF);
        
			if(m.Msg == WM_KEYDOWN ||
				m.Msg == WM_KEYUP)
			{
				if(keyCode == System.Windows.Forms.Keys.Escape)
				{
					this.Undo();
					this.ClearUndo();
					return;
				}
			}
			
			base.WndProc (ref m);
		}
    }
}
