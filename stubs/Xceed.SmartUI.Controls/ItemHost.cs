// Stand-in plumbing for Xceed.SmartUI.Controls.dll: keeps a control's WinForms view in step with its SmartItems.
// Changes of the item tree are gathered and shown once the control has a handle and no update is suspended.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls
{
    internal sealed class ItemHost : ISmartItemHost
    {
        private readonly Control control;
        private readonly Action rebuild;
        private readonly Func<SmartItem, bool> update;
        private readonly SmartItemCollection items;
        private readonly Func<string, SmartItem> createItem;
        private SmartItem selectedItem;
        private int suspendCount;
        private bool dirty = true;
        private bool pending;

        /// <param name="rebuild">rebuilds the whole view from the items</param>
        /// <param name="update">shows a changed item in place; false if it has no view yet</param>
        /// <param name="createItem">makes the kind of item the control holds, for Items.Add(string)</param>
        public ItemHost(Control control, Action rebuild, Func<SmartItem, bool> update, Func<string, SmartItem> createItem)
        {
            this.createItem = createItem;
            this.control = control;
            this.rebuild = rebuild;
            this.update = update;
            this.items = new SmartItemCollection(this);
            control.HandleCreated += delegate { this.Flush(); };
        }

        /// <summary>Raised when SelectedItem changes.</summary>
        public event EventHandler SelectedItemChanged;

        public SmartItemCollection Items
        {
            get { return this.items; }
        }

        public Font Font
        {
            get { return this.control.Font; }
        }

        public SmartItem CreateItem(string text)
        {
            return this.createItem(text);
        }

        public SmartItem SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                if (this.selectedItem == value)
                    return;
                this.selectedItem = value;
                EventHandler handler = this.SelectedItemChanged;
                if (handler != null)
                    handler(this.control, EventArgs.Empty);
            }
        }

        /// <summary>True while the control builds its view; view events are then not the user's doing.</summary>
        public bool Building { get; private set; }

        public void ItemsChanged()
        {
            this.dirty = true;
            this.Schedule();
        }

        public void ItemChanged(SmartItem item)
        {
            if (!this.dirty && this.suspendCount == 0 && this.control.IsHandleCreated && !this.control.InvokeRequired)
            {
                this.Building = true;
                try
                {
                    if (this.update(item))
                        return;
                }
                finally
                {
                    this.Building = false;
                }
            }
            this.dirty = true;
            this.Schedule();
        }

        public void Suspend()
        {
            this.suspendCount++;
        }

        public void Resume()
        {
            if (this.suspendCount > 0)
                this.suspendCount--;
            if (this.suspendCount == 0 && this.dirty)
            {
                if (this.control.IsHandleCreated && !this.control.InvokeRequired)
                    this.Flush();
                else
                    this.Schedule();
            }
        }

        /// <summary>Builds the view now if anything changed.</summary>
        public void Flush()
        {
            this.pending = false;
            if (!this.dirty || this.suspendCount > 0 || this.control.IsDisposed)
                return;
            this.dirty = false;
            this.Building = true;
            try
            {
                this.rebuild();
            }
            finally
            {
                this.Building = false;
            }
        }

        private void Schedule()
        {
            if (this.pending || this.suspendCount > 0 || !this.control.IsHandleCreated || this.control.IsDisposed)
                return;
            this.pending = true;
            this.control.BeginInvoke(new MethodInvoker(this.Flush));
        }

        /// <summary>Walks the items below <paramref name="collection"/>, depth first.</summary>
        public static System.Collections.Generic.IEnumerable<SmartItem> All(SmartItemCollection collection)
        {
            foreach (SmartItem item in collection)
            {
                yield return item;
                foreach (SmartItem child in All(item.Items))
                    yield return child;
            }
        }
    }
}
