// Stand-in for the menu items of Xceed.SmartUI.Controls.MenuBar (Xceed.SmartUI.Controls.dll): the entries a SmartMenuBar shows.
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.MenuBar
{
    public class MenuItem : SmartItem
    {
        private Shortcut shortcut = Shortcut.None;
        private Cursor cursor;

        public MenuItem()
        {
        }

        public MenuItem(string text)
            : base(text)
        {
        }

        public MenuItem(string text, int imageIndex)
            : base(text, imageIndex)
        {
        }

        /// <summary>Key combination that clicks the item.</summary>
        public Shortcut Shortcut
        {
            get { return this.shortcut; }
            set { this.shortcut = value; this.OnChanged(); }
        }

        public Cursor Cursor
        {
            get { return this.cursor; }
            set { this.cursor = value; }
        }
    }

    /// <summary>A top-level entry of the menu bar; its Items drop down.</summary>
    public class MainMenuItem : MenuItem
    {
        public MainMenuItem()
        {
        }

        public MainMenuItem(string text)
            : base(text)
        {
        }
    }

    /// <summary>An entry whose Items open as a submenu.</summary>
    public class PopupMenuItem : MenuItem
    {
        public PopupMenuItem()
        {
        }
    }

    /// <summary>A dividing line between menu entries.</summary>
    public class SeparatorMenuItem : MenuItem
    {
    }
}
