// Stand-in for the nodes of Xceed.SmartUI.Controls.OptionList (Xceed.SmartUI.Controls.dll): plain, check-box and
// radio-button entries of a SmartOptionList.
namespace Xceed.SmartUI.Controls.OptionList
{
    /// <summary>A plain entry that can be selected.</summary>
    public class Node : SmartItem
    {
        public Node()
        {
        }

        public Node(string text)
            : base(text)
        {
        }
    }

    public class CheckBoxNode : Node
    {
        private bool isChecked;

        public CheckBoxNode()
        {
        }

        public CheckBoxNode(string text)
            : base(text)
        {
        }

        public bool Checked
        {
            get { return this.isChecked; }
            set { if (this.isChecked != value) { this.isChecked = value; this.OnChanged(); } }
        }
    }

    /// <summary>A radio button; checking a grouped one unchecks the other grouped ones beside it.</summary>
    public class RadioButtonNode : Node
    {
        private bool isChecked;
        private bool grouped;

        public RadioButtonNode()
        {
        }

        public RadioButtonNode(string text)
            : base(text)
        {
        }

        public bool Grouped
        {
            get { return this.grouped; }
            set { this.grouped = value; }
        }

        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked == value)
                    return;
                this.isChecked = value;
                if (value && this.grouped && this.Collection != null)
                {
                    foreach (SmartItem item in this.Collection)
                    {
                        RadioButtonNode other = item as RadioButtonNode;
                        if (other != null && other != this && other.grouped)
                            other.Checked = false;
                    }
                }
                this.OnChanged();
            }
        }
    }
}
