// Stand-in for Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem (Xceed.SmartUI.Controls.dll): an entry with a check box.
namespace Xceed.SmartUI.Controls.CheckedListBox
{
    public class CheckedListBoxItem : SmartItem
    {
        private bool isChecked;

        public CheckedListBoxItem()
        {
        }

        public CheckedListBoxItem(string text)
            : base(text)
        {
        }

        public bool Checked
        {
            get { return this.isChecked; }
            set { if (this.isChecked != value) { this.isChecked = value; this.OnChanged(); } }
        }
    }
}
