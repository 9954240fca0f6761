// Stand-in for Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane (Xceed.SmartUI.Controls.dll): a pane of
// groups with a title each and their tasks as links below it; a click on a task raises the task's Click.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
    public class SmartExplorerTaskPane : Panel, ISupportInitialize
    {
        private readonly ItemHost host;
        private readonly Dictionary<SmartItem, Control> views = new Dictionary<SmartItem, Control>();

        public SmartExplorerTaskPane()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new Group(text); });
            this.host.SelectedItemChanged += delegate { this.ShowSelection(); };
            this.AutoScroll = true;
            this.Padding = new Padding(8);
        }

        public SmartExplorerTaskPane(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public SmartItemCollection Items
        {
            get { return this.host.Items; }
        }

        /// <summary>
        /// UIStyle is only stored in this stub and never changes how the pane is drawn, unlike the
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
            this.SuspendLayout();
            try
            {
                foreach (Control old in this.views.Values)
                    old.Dispose();
                this.views.Clear();
                this.Controls.Clear();
                List<Control> rows = new List<Control>();
                foreach (SmartItem group in this.Items)
                {
                    if (!group.Visible)
                        continue;
                    rows.Add(this.CreateView(group, true));
                    foreach (SmartItem task in group.Items)
                        if (task.Visible)
                            rows.Add(this.CreateView(task, false));
                    rows.Add(new Panel { Height = 8, BackColor = Color.Transparent });
                }
                // Docked to the top in reverse order, so the first row ends up topmost.
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    rows[i].Dock = DockStyle.Top;
                    this.Controls.Add(rows[i]);
                }
            }
            finally
            {
                this.ResumeLayout(true);
            }
            this.ShowSelection();
        }

        private Control CreateView(SmartItem item, bool isGroup)
        {
            Label view;
            if (isGroup)
            {
                view = new Label();
                view.BackColor = SystemColors.ActiveCaption;
                view.ForeColor = SystemColors.ActiveCaptionText;
                view.Padding = new Padding(4, 0, 0, 0);
            }
            else
            {
                LinkLabel link = new LinkLabel();
                link.LinkBehavior = LinkBehavior.HoverUnderline;
                link.BackColor = SystemColors.Window;
                link.LinkClicked += delegate
                {
                    if (!item.Enabled)
                        return;
                    this.host.SelectedItem = item;
                    item.PerformClick();
                };
                view = link;
            }
            view.AutoSize = false;
            view.TextAlign = ContentAlignment.MiddleLeft;
            this.views[item] = view;
            this.Apply(item, view);
            return view;
        }

        private bool UpdateItem(SmartItem item)
        {
            Control view;
            bool shown = this.views.TryGetValue(item, out view);
            if (shown != item.Visible)
                return false;
            if (shown)
                this.Apply(item, view);
            return true;
        }

        private void Apply(SmartItem item, Control view)
        {
            view.Text = item.Text;
            view.Enabled = item.Enabled;
            Font font = item.Font;
            if (item is Group)
                font = new Font(font, FontStyle.Bold);
            view.Font = font;
            view.Height = font.Height + 8;
            LinkLabel link = view as LinkLabel;
            if (link != null && !item.ForeColor.IsEmpty)
                link.LinkColor = item.ForeColor;
        }

        private void ShowSelection()
        {
            foreach (KeyValuePair<SmartItem, Control> pair in this.views)
                if (pair.Value is LinkLabel)
                    pair.Value.BackColor = pair.Key == this.host.SelectedItem ? SystemColors.GradientInactiveCaption : SystemColors.Window;
        }
    }
}
