// Stand-in for Janus.Windows.GridEX.EditControls.IntegerUpDown (Janus.Windows.GridEX.v3.dll): a whole-number box with
// up/down buttons, shown through a WinForms NumericUpDown.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class IntegerUpDown : EditBase
    {
        private readonly NumericUpDown upDown;

        public IntegerUpDown()
            : this(new NumericUpDown())
        {
        }

        private IntegerUpDown(NumericUpDown upDown)
            : base(upDown)
        {
            this.upDown = upDown;
            upDown.Minimum = 0;
            upDown.Maximum = 100;
            // The box's text is its number: TextChanged tells of a new number.
            upDown.ValueChanged += delegate { this.OnTextChanged(EventArgs.Empty); };
        }

        /// <summary>The number; a value outside Minimum..Maximum is brought to the nearer end.</summary>
        public int Value
        {
            get { return (int)this.upDown.Value; }
            set { this.upDown.Value = Math.Max(this.upDown.Minimum, Math.Min(this.upDown.Maximum, value)); }
        }

        public int Minimum
        {
            get { return (int)this.upDown.Minimum; }
            set { this.upDown.Minimum = value; }
        }

        public int Maximum
        {
            get { return (int)this.upDown.Maximum; }
            set { this.upDown.Maximum = value; }
        }

        public int Increment
        {
            get { return (int)this.upDown.Increment; }
            set { this.upDown.Increment = value; }
        }
    }
}
