// Stand-in for Xceed.SmartUI.Controls.TreeView.Node (Xceed.SmartUI.Controls.dll): a node of a SmartTreeView.
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.TreeView
{
    public class Node : SmartItem
    {
        private bool expanded;

        public Node()
        {
        }

        public Node(string text)
            : base(text)
        {
        }

        public Node(string text, int imageIndex)
            : base(text, imageIndex)
        {
        }

        /// <summary>Raised for a key pressed while this node is the selected one; Handled stops the tree's own handling.</summary>
        public event KeyEventHandler KeyDown;

        public bool Expanded
        {
            get { return this.expanded; }
            set { if (this.expanded != value) { this.expanded = value; this.OnChanged(); } }
        }

        /// <summary>Records an expansion the user made in the view.</summary>
        internal void SetExpandedFromView(bool value)
        {
            this.expanded = value;
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyEventHandler handler = this.KeyDown;
            if (handler != null)
                handler(this, e);
        }
    }
}
