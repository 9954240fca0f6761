// Stand-in for Xceed.SmartUI.Controls.ToolBar.SmartToolBar (Xceed.SmartUI.Controls.dll): a tool bar holding Tools,
// shown through a WinForms ToolStrip; a click on a tool raises the tool's Click.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ToolBar
{
    public class SmartToolBar : System.Windows.Forms.ToolStrip, ISupportInitialize
    {
        private readonly ItemHost host;
        private readonly Dictionary<SmartItem, ToolStripItem> views = new Dictionary<SmartItem, ToolStripItem>();

        public SmartToolBar()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new Tool(text); });
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.ShowItemToolTips = true;
        }

        public SmartToolBar(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public new SmartItemCollection Items
        {
            get { return this.host.Items; }
        }

        public ImageList ItemsImageList
        {
            get { return this.ImageList; }
            set
            {
                this.ImageList = value;
                if (value != null)
                    this.ImageScalingSize = value.ImageSize;
                this.host.ItemsChanged();
            }
        }

        /// <summary>
        /// UIStyle is only stored in this stub and never changes how the bar is drawn, unlike the
        /// library, where the style sets the control's look.
        /// </summary>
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
            this.views.Clear();
            base.Items.Clear();
            foreach (SmartItem item in this.Items)
            {
                ToolStripItem view;
                if (item is SeparatorTool)
                {
                    view = new ToolStripSeparator();
                }
                else if (item is TextBoxTool)
                {
                    ToolStripTextBox textBox = new ToolStripTextBox();
                    SmartItem textItem = item;
                    textBox.TextChanged += delegate
                    {
                        if (!this.host.Building)
                            textItem.Text = textBox.Text;
                    };
                    view = textBox;
                }
                else
                {
                    ToolStripButton button = new ToolStripButton();
                    button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    button.TextImageRelation = TextImageRelation.ImageAboveText;
                    SmartItem clicked = item;
                    button.Click += delegate { this.OnItemClick(clicked); };
                    view = button;
                }
                this.views[item] = view;
                this.Apply(item, view);
                base.Items.Add(view);
            }
        }

        private bool UpdateItem(SmartItem item)
        {
            ToolStripItem view;
            if (!this.views.TryGetValue(item, out view))
                return false;
            this.Apply(item, view);
            return true;
        }

        private void Apply(SmartItem item, ToolStripItem view)
        {
            view.Available = item.Visible;
            view.Enabled = item.Enabled;
            if (view is ToolStripSeparator)
                return;
            Tool tool = item as Tool;
            if (tool != null)
                view.ToolTipText = tool.ToolTipText;
            if (item.OwnFont != null)
                view.Font = item.OwnFont;
            view.ForeColor = item.ForeColor.IsEmpty ? this.ForeColor : item.ForeColor;
            bool hasImage = true;
            if (item.Image != null)
                view.Image = item.Image;
            else if (item.ImageIndex >= 0 && this.ImageList != null && item.ImageIndex < this.ImageList.Images.Count)
                view.ImageIndex = item.ImageIndex;
            else
                hasImage = false;
            // A tool without a picture and without text shows its tool tip, so it can still be seen and clicked.
            view.Text = item.Text.Length == 0 && !hasImage && tool != null ? tool.ToolTipText : item.Text;
        }

        private void OnItemClick(SmartItem item)
        {
            if (!item.Enabled)
                return;
            item.PerformClick();
        }
    }
}
