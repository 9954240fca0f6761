// Stand-in for Janus.Windows.GridEX.EditControls.MaskEdit (Janus.Windows.GridEX.v3.dll): a text box taking input through
// a mask (as WinForms MaskedTextBox, '0' = digit); Numeric without a mask lets only digits in.
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class MaskEdit : MaskedTextBox
    {
        public MaskEdit()
        {
            this.PromptChar = ' ';
        }

        /// <summary>Only digits may be typed.</summary>
        public bool Numeric { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (this.Numeric && string.IsNullOrEmpty(this.Mask) && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
