// Stand-in for Xceed.SmartUI.Controls.MenuBar.SmartMenuBar (Xceed.SmartUI.Controls.dll): a menu bar holding MainMenuItems,
// shown through a WinForms MenuStrip; a click on an entry raises the item's Click.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.MenuBar
{
    public class SmartMenuBar : MenuStrip, ISupportInitialize
    {
        private readonly ItemHost host;
        private readonly Dictionary<SmartItem, ToolStripItem> views = new Dictionary<SmartItem, ToolStripItem>();

        public SmartMenuBar()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new MenuItem(text); });
        }

        public SmartMenuBar(IContainer container)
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
            set { this.ImageList = value; this.host.ItemsChanged(); }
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
                base.Items.Add(this.CreateView(item));
        }

        private ToolStripItem CreateView(SmartItem item)
        {
            ToolStripItem view;
            if (item is SeparatorMenuItem)
            {
                view = new ToolStripSeparator();
            }
            else
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                if (item.Items.Count > 0)
                {
                    menuItem.DropDown.ImageList = this.ImageList;
                    foreach (SmartItem child in item.Items)
                        menuItem.DropDownItems.Add(this.CreateView(child));
                }
                menuItem.Click += delegate { this.OnItemClick(item); };
                view = menuItem;
            }
            this.views[item] = view;
            this.Apply(item, view);
            return view;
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
            view.Text = item.Text;
            if (item.OwnFont != null)
                view.Font = item.OwnFont;
            // A disabled entry keeps the bar's colour, which the renderer greys.
            view.ForeColor = item.ForeColor.IsEmpty || !item.Enabled ? this.ForeColor : item.ForeColor;
            if (item.Image != null)
                view.Image = item.Image;
            else if (item.ImageIndex >= 0 && this.ImageList != null && item.ImageIndex < this.ImageList.Images.Count)
                view.ImageIndex = item.ImageIndex;
            MenuItem menuItem = item as MenuItem;
            ToolStripMenuItem stripItem = view as ToolStripMenuItem;
            if (menuItem != null && stripItem != null && menuItem.Shortcut != Shortcut.None)
            {
                try
                {
                    stripItem.ShortcutKeys = (Keys)menuItem.Shortcut;
                }
                catch (InvalidEnumArgumentException)
                {
                    // A combination WinForms does not take as a shortcut is shown without one.
                }
            }
        }

        private void OnItemClick(SmartItem item)
        {
            if (!item.Enabled)
                return;
            item.PerformClick();
        }
    }
}
