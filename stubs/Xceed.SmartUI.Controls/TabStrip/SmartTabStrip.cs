// Stand-in for Xceed.SmartUI.Controls.TabStrip.SmartTabStrip (Xceed.SmartUI.Controls.dll): a row of Tabs shown as
// WinForms ToolStrip buttons; the selected tab is shown pressed, and a click selects the tab and raises its Click.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.TabStrip
{
    public class SmartTabStrip : System.Windows.Forms.ToolStrip, ISupportInitialize
    {
        private readonly ItemHost host;
        private readonly Dictionary<SmartItem, ToolStripButton> views = new Dictionary<SmartItem, ToolStripButton>();

        public SmartTabStrip()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new Tab(text); });
            this.host.SelectedItemChanged += delegate { this.ShowSelection(); };
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.Dock = DockStyle.None;
        }

        public SmartTabStrip(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public new SmartItemCollection Items
        {
            get { return this.host.Items; }
        }

        public SmartItem SelectedItem
        {
            get { return this.host.SelectedItem; }
            set { this.host.SelectedItem = value; }
        }

        /// <summary>
        /// UIStyle is only stored in this stub and never changes how the strip is drawn, unlike the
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
                ToolStripButton button = new ToolStripButton();
                SmartItem tab = item;
                button.Click += delegate
                {
                    if (!tab.Enabled)
                        return;
                    this.SelectedItem = tab;
                    tab.PerformClick();
                };
                this.views[item] = button;
                this.Apply(item, button);
                base.Items.Add(button);
            }
            this.ShowSelection();
        }

        private bool UpdateItem(SmartItem item)
        {
            ToolStripButton view;
            if (!this.views.TryGetValue(item, out view))
                return false;
            this.Apply(item, view);
            return true;
        }

        private void Apply(SmartItem item, ToolStripButton view)
        {
            view.Text = item.Text;
            view.Available = item.Visible;
            view.Enabled = item.Enabled;
            if (item.OwnFont != null)
                view.Font = item.OwnFont;
        }

        private void ShowSelection()
        {
            foreach (KeyValuePair<SmartItem, ToolStripButton> pair in this.views)
                pair.Value.Checked = pair.Key == this.SelectedItem;
        }
    }
}
