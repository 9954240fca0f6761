// Stand-in for Xceed.SmartUI.Controls.TreeView.SmartTreeView (Xceed.SmartUI.Controls.dll): a tree of Nodes, shown through
// the WinForms TreeView; the selection, expansion and clicks go back to the nodes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.TreeView
{
    public class SmartTreeView : System.Windows.Forms.TreeView, ISupportInitialize
    {
        private readonly ItemHost host;
        private readonly Dictionary<SmartItem, TreeNode> views = new Dictionary<SmartItem, TreeNode>();
        private readonly ImageList ownImages = new ImageList();
        private readonly Dictionary<Image, int> ownImageIndex = new Dictionary<Image, int>();
        private ImageList itemsImageList;

        public SmartTreeView()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new Node(text); });
            this.host.SelectedItemChanged += this.HostSelectedItemChanged;
            this.HideSelection = false;
            this.ownImages.ColorDepth = ColorDepth.Depth32Bit;
        }

        public SmartTreeView(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Raised when a node is clicked, after the node's own Click.</summary>
        public event SmartItemClickEventHandler ItemClick;

        /// <summary>Raised when a mouse button goes down on the tree; Item is the node under the mouse, or null.</summary>
        public event SmartItemMouseEventHandler ItemMouseDown;

        public event EventHandler SelectedItemChanged;

        public SmartItemCollection Items
        {
            get { return this.host.Items; }
        }

        public SmartItem SelectedItem
        {
            get { return this.host.SelectedItem; }
            set { this.host.SelectedItem = value; }
        }

        public ImageList ItemsImageList
        {
            get { return this.itemsImageList; }
            set { this.itemsImageList = value; this.host.ItemsChanged(); }
        }

        public Xceed.SmartUI.UIStyle.UIStyle UIStyle { get; set; }

        public void SuspendUpdate()
        {
            this.host.Suspend();
        }

        public void ResumeUpdate()
        {
            this.host.Resume();
        }

        void ISupportInitialize.BeginInit()
        {
            this.host.Suspend();
        }

        void ISupportInitialize.EndInit()
        {
            this.host.Resume();
        }

        private void Rebuild()
        {
            SmartItem top = this.TopNode != null ? this.TopNode.Tag as SmartItem : null;
            this.BeginUpdate();
            try
            {
                this.views.Clear();
                this.Nodes.Clear();
                this.ImageList = this.itemsImageList ?? (this.HasOwnImages(this.Items) ? this.ownImages : null);
                this.AddViews(this.Nodes, this.Items);
                this.ApplyExpansion(this.Items);
                TreeNode view;
                this.SelectedNode = this.SelectedItem != null && this.views.TryGetValue(this.SelectedItem, out view) ? view : null;
                if (top != null && this.views.TryGetValue(top, out view))
                    this.TopNode = view;
            }
            finally
            {
                this.EndUpdate();
            }
        }

        private bool HasOwnImages(SmartItemCollection items)
        {
            foreach (SmartItem item in ItemHost.All(items))
                if (item.Image != null)
                    return true;
            return false;
        }

        private void AddViews(TreeNodeCollection nodes, SmartItemCollection items)
        {
            foreach (SmartItem item in items)
            {
                if (!item.Visible)
                    continue;
                TreeNode view = new TreeNode();
                view.Tag = item;
                this.views[item] = view;
                this.Apply(item, view);
                nodes.Add(view);
                this.AddViews(view.Nodes, item.Items);
            }
        }

        private void ApplyExpansion(SmartItemCollection items)
        {
            foreach (SmartItem item in items)
            {
                TreeNode view;
                Node node = item as Node;
                if (node != null && this.views.TryGetValue(item, out view))
                {
                    if (node.Expanded)
                        view.Expand();
                    else
                        view.Collapse();
                }
                this.ApplyExpansion(item.Items);
            }
        }

        private bool UpdateItem(SmartItem item)
        {
            TreeNode view;
            bool shown = this.views.TryGetValue(item, out view);
            if (shown != item.Visible)
                return false;
            if (!shown)
                return true;
            if (item.Image != null && this.itemsImageList == null && this.ImageList != this.ownImages)
                return false;
            this.Apply(item, view);
            Node node = item as Node;
            if (node != null && node.Expanded != view.IsExpanded)
            {
                if (node.Expanded)
                    view.Expand();
                else
                    view.Collapse();
            }
            return true;
        }

        private void Apply(SmartItem item, TreeNode view)
        {
            view.Text = item.Text;
            view.NodeFont = item.OwnFont;
            view.ForeColor = item.ForeColor;
            int imageIndex = -1;
            if (this.itemsImageList != null)
                imageIndex = item.ImageIndex < this.itemsImageList.Images.Count ? item.ImageIndex : -1;
            else if (item.Image != null)
                imageIndex = this.OwnImageIndex(item.Image);
            view.ImageIndex = imageIndex;
            view.SelectedImageIndex = imageIndex;
        }

        private int OwnImageIndex(Image image)
        {
            int index;
            if (!this.ownImageIndex.TryGetValue(image, out index))
            {
                index = this.ownImages.Images.Count;
                this.ownImages.Images.Add(image);
                this.ownImageIndex[image] = index;
            }
            return index;
        }

        private SmartItem ItemOf(TreeNode view)
        {
            return view != null ? view.Tag as SmartItem : null;
        }

        private void HostSelectedItemChanged(object sender, EventArgs e)
        {
            TreeNode view;
            if (!this.host.Building)
            {
                SmartItem selected = this.SelectedItem;
                TreeNode wanted = selected != null && this.views.TryGetValue(selected, out view) ? view : null;
                if (this.SelectedNode != wanted && this.IsHandleCreated)
                    this.SelectedNode = wanted;
            }
            EventHandler handler = this.SelectedItemChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!this.host.Building)
                this.host.SelectedItem = this.ItemOf(e.Node);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            Node node = this.ItemOf(e.Node) as Node;
            if (node != null)
                node.SetExpandedFromView(true);
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            Node node = this.ItemOf(e.Node) as Node;
            if (node != null)
                node.SetExpandedFromView(false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SmartItem item = this.ItemOf(this.GetNodeAt(e.X, e.Y));
            if (item != null)
                this.SelectedItem = item;
            base.OnMouseDown(e);
            SmartItemMouseEventHandler handler = this.ItemMouseDown;
            if (handler != null)
                handler(this, new SmartItemMouseEventArgs(item, e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            SmartItem item = this.ItemOf(e.Node);
            if (item == null || e.Button != MouseButtons.Left || !item.Enabled)
                return;
            item.PerformClick();
            SmartItemClickEventHandler handler = this.ItemClick;
            if (handler != null)
                handler(this, new SmartItemClickEventArgs(item));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Node node = this.SelectedItem as Node;
            if (node != null)
            {
                node.RaiseKeyDown(e);
                if (e.Handled)
                    return;
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.ownImages.Dispose();
            base.Dispose(disposing);
        }
    }
}
