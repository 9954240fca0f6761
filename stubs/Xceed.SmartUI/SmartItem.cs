// Stand-in for Xceed.SmartUI.SmartItem (Xceed.SmartUI.dll): an entry (menu item, tool, node, task, ...) of a SmartUI control,
// holding its look, its child items and a Click event. The control that holds it shows it and raises Click.
using System.Drawing;

namespace Xceed.SmartUI
{
    public class SmartItem
    {
        private readonly SmartItemCollection items;
        private string text = string.Empty;
        private string key = "";
        private object tag;
        private bool visible = true;
        private bool enabled = true;
        private Font font;
        private Color foreColor = Color.Empty;
        private int imageIndex = -1;
        private Image image;

        /// <summary>The collection that holds this item, or null.</summary>
        internal SmartItemCollection Collection;

        public SmartItem()
        {
            this.items = new SmartItemCollection(this);
        }

        public SmartItem(string text)
            : this()
        {
            this.text = text ?? string.Empty;
        }

        public SmartItem(string text, int imageIndex)
            : this(text)
        {
            this.imageIndex = imageIndex;
        }

        public event SmartItemClickEventHandler Click;

        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; this.OnChanged(); }
        }

        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        public object Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        public bool Visible
        {
            get { return this.visible; }
            set { if (this.visible != value) { this.visible = value; this.OnChanged(); } }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { if (this.enabled != value) { this.enabled = value; this.OnChanged(); } }
        }

        /// <summary>The item's font; without one of its own, that of its parent item or control.</summary>
        public Font Font
        {
            get
            {
                if (this.font != null)
                    return this.font;
                if (this.ParentItem != null)
                    return this.ParentItem.Font;
                ISmartItemHost host = this.Host;
                return host != null ? host.Font : System.Windows.Forms.Control.DefaultFont;
            }
            set { this.font = value; this.OnChanged(); }
        }

        /// <summary>The item's text colour; Color.Empty means the control's colour.</summary>
        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; this.OnChanged(); }
        }

        public int ImageIndex
        {
            get { return this.imageIndex; }
            set { this.imageIndex = value; this.OnChanged(); }
        }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.OnChanged(); }
        }

        public SmartItemCollection Items
        {
            get { return this.items; }
        }

        /// <summary>The item whose Items hold this one; null for a top-level item.</summary>
        public SmartItem ParentItem
        {
            get { return this.Collection != null ? this.Collection.OwnerItem : null; }
        }

        /// <summary>Position of the item in the collection that holds it, or -1.</summary>
        public int Index
        {
            get { return this.Collection != null ? this.Collection.IndexOf(this) : -1; }
        }

        public bool Selected
        {
            get
            {
                ISmartItemHost host = this.Host;
                return host != null && host.SelectedItem == this;
            }
            set
            {
                ISmartItemHost host = this.Host;
                if (host == null)
                    return;
                if (value)
                    host.SelectedItem = this;
                else if (host.SelectedItem == this)
                    host.SelectedItem = null;
            }
        }

        /// <summary>Selects the item in its control.</summary>
        public void Select()
        {
            this.Selected = true;
        }

        public void ResetFont()
        {
            this.font = null;
            this.OnChanged();
        }

        public void ResetForeColor()
        {
            this.foreColor = Color.Empty;
            this.OnChanged();
        }

        /// <summary>The own font, without inheriting (null when the item has none).</summary>
        internal Font OwnFont
        {
            get { return this.font; }
        }

        /// <summary>The control that shows the item (through the top-level item's collection), or null.</summary>
        internal ISmartItemHost Host
        {
            get
            {
                SmartItem item = this;
                while (item.Collection != null && item.Collection.OwnerItem != null)
                    item = item.Collection.OwnerItem;
                return item.Collection != null ? item.Collection.Host : null;
            }
        }

        /// <summary>Raises Click, as the control does when the user clicks the item.</summary>
        internal void PerformClick()
        {
            if (this.enabled)
                this.OnClick(new SmartItemClickEventArgs(this));
        }

        protected virtual void OnClick(SmartItemClickEventArgs e)
        {
            SmartItemClickEventHandler handler = this.Click;
            if (handler != null)
                handler(this, e);
        }

        protected void OnChanged()
        {
            ISmartItemHost host = this.Host;
            if (host != null)
                host.ItemChanged(this);
        }

        public override string ToString()
        {
            return this.text;
        }
    }
}
