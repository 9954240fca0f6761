// Stand-in for the SmartUI item event types (Xceed.SmartUI.dll): click and mouse events raised for a SmartItem.
using System;
using System.Windows.Forms;

namespace Xceed.SmartUI
{
    public delegate void SmartItemClickEventHandler(object sender, SmartItemClickEventArgs e);

    public delegate void SmartItemMouseEventHandler(object sender, SmartItemMouseEventArgs e);

    public class SmartItemClickEventArgs : EventArgs
    {
        private readonly SmartItem item;

        public SmartItemClickEventArgs(SmartItem item)
        {
            this.item = item;
        }

        /// <summary>The item that was clicked.</summary>
        public SmartItem Item
        {
            get { return this.item; }
        }
    }

    public class SmartItemMouseEventArgs : MouseEventArgs
    {
        private readonly SmartItem item;

        public SmartItemMouseEventArgs(SmartItem item, MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            this.item = item;
        }

        /// <summary>The item under the mouse, or null.</summary>
        public SmartItem Item
        {
            get { return this.item; }
        }
    }
}
