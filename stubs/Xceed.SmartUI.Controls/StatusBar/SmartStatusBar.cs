// Stand-in for Xceed.SmartUI.Controls.StatusBar.SmartStatusBar (Xceed.SmartUI.Controls.dll): a status bar showing its
// panels through a WinForms StatusStrip (ProgressPanel as a progress bar, other items as text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.StatusBar
{
    public class SmartStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly ItemHost host;
        private readonly Dictionary<SmartItem, ToolStripItem> views = new Dictionary<SmartItem, ToolStripItem>();

        public SmartStatusBar()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new SmartItem(text); });
            this.SizingGrip = false;
        }

        public SmartStatusBar(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public new SmartItemCollection Items
        {
            get { return this.host.Items; }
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
                ToolStripItem view = item is ProgressPanel ? (ToolStripItem)new ToolStripProgressBar() : new ToolStripStatusLabel();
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
            ProgressPanel panel = item as ProgressPanel;
            ToolStripProgressBar bar = view as ToolStripProgressBar;
            if (panel != null && bar != null)
            {
                bar.Minimum = Math.Min(panel.Minimum, panel.Maximum);
                bar.Maximum = panel.Maximum;
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, panel.Value));
            }
            else
            {
                view.Text = item.Text;
            }
        }
    }
}
