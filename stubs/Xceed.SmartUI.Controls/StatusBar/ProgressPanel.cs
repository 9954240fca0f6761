// Stand-in for Xceed.SmartUI.Controls.StatusBar.ProgressPanel (Xceed.SmartUI.Controls.dll): a progress bar panel of a
// SmartStatusBar.
namespace Xceed.SmartUI.Controls.StatusBar
{
    public class ProgressPanel : SmartItem
    {
        private int minimum;
        private int maximum = 100;
        private int value;
        private int step = 10;

        public int Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; this.OnChanged(); }
        }

        public int Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; this.OnChanged(); }
        }

        public int Value
        {
            get { return this.value; }
            set { this.value = value; this.OnChanged(); }
        }

        public int Step
        {
            get { return this.step; }
            set { this.step = value; }
        }

        /// <summary>Advances Value by Step, stopping at Maximum.</summary>
        public void PerformStep()
        {
            int next = this.value + this.step;
            this.Value = next > this.maximum ? this.maximum : next;
        }
    }
}
