// Stand-in for Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox (Xceed.SmartUI.Controls.dll): a list of
// CheckedListBoxItems drawn with check boxes on a WinForms ListBox. A click on the box or the space key toggles Checked;
// the state is set before MouseUp/KeyUp reach the program.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.CheckedListBox
{
    public class SmartCheckedListBox : ListBox, ISupportInitialize
    {
        private const int BoxSize = 13;
        private readonly ItemHost host;

        public SmartCheckedListBox()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new CheckedListBoxItem(text); });
            this.host.SelectedItemChanged += this.HostSelectedItemChanged;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.IntegralHeight = false;
            this.ItemHeight = Math.Max(this.Font.Height, BoxSize) + 3;
        }

        public SmartCheckedListBox(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Raised when a mouse button is released over the list; Item is the item under the mouse, or null.</summary>
        public event SmartItemMouseEventHandler ItemMouseUp;

        public new SmartItemCollection Items
        {
            get { return this.host.Items; }
        }

        public new SmartItem SelectedItem
        {
            get { return this.host.SelectedItem; }
            set { this.host.SelectedItem = value; }
        }

        /// <summary>
        /// This stub only stores the style and never uses it when drawing, unlike Xceed SmartUI,
        /// where the UI style sets the control's look.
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
            this.BeginUpdate();
            try
            {
                base.Items.Clear();
                foreach (SmartItem item in this.Items)
                    if (item.Visible)
                        base.Items.Add(item);
                int index = this.SelectedItem != null ? base.Items.IndexOf(this.SelectedItem) : -1;
                this.SelectedIndex = index;
            }
            finally
            {
                this.EndUpdate();
            }
        }

        private bool UpdateItem(SmartItem item)
        {
            int index = base.Items.IndexOf(item);
            if ((index >= 0) != item.Visible)
                return false;
            if (index >= 0)
                this.Invalidate(this.GetItemRectangle(index));
            return true;
        }

        private SmartItem ItemAt(int index)
        {
            return index >= 0 && index < base.Items.Count ? base.Items[index] as SmartItem : null;
        }

        private void HostSelectedItemChanged(object sender, EventArgs e)
        {
            if (this.host.Building || !this.IsHandleCreated)
                return;
            int index = this.SelectedItem != null ? base.Items.IndexOf(this.SelectedItem) : -1;
            if (this.SelectedIndex != index)
                this.SelectedIndex = index;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!this.host.Building)
                this.host.SelectedItem = this.ItemAt(this.SelectedIndex);
        }

        private static void Toggle(SmartItem item)
        {
            CheckedListBoxItem checkItem = item as CheckedListBoxItem;
            if (checkItem != null && checkItem.Enabled)
                checkItem.Checked = !checkItem.Checked;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int index = this.IndexFromPoint(e.X, e.Y);
            SmartItem item = this.ItemAt(index);
            if (item == null)
                return;
            this.SelectedItem = item;
            if (e.Button == MouseButtons.Left && e.X < BoxSize + 4)
                Toggle(item);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SmartItemMouseEventHandler handler = this.ItemMouseUp;
            if (handler != null)
                handler(this, new SmartItemMouseEventArgs(this.ItemAt(this.IndexFromPoint(e.X, e.Y)), e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && this.SelectedItem != null)
            {
                Toggle(this.SelectedItem);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            SmartItem item = this.ItemAt(e.Index);
            if (item == null)
                return;
            e.DrawBackground();
            CheckedListBoxItem checkItem = item as CheckedListBoxItem;
            Rectangle box = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - BoxSize) / 2, BoxSize, BoxSize);
            ButtonState state = checkItem != null && checkItem.Checked ? ButtonState.Checked : ButtonState.Normal;
            if (!item.Enabled)
                state |= ButtonState.Inactive;
            ControlPaint.DrawCheckBox(e.Graphics, box, state | ButtonState.Flat);
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color color = !item.Enabled ? SystemColors.GrayText
                : selected ? SystemColors.HighlightText
                : item.ForeColor.IsEmpty ? this.ForeColor : item.ForeColor;
            Rectangle textBounds = new Rectangle(box.Right + 4, e.Bounds.Y, e.Bounds.Width - box.Right - 4, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, item.Text, item.OwnFont ?? this.Font, textBounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.ItemHeight = Math.Max(this.Font.Height, BoxSize) + 3;
        }
    }
}
