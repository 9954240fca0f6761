// Stand-in for Xceed.SmartUI.Controls.OptionList.SmartOptionList (Xceed.SmartUI.Controls.dll): a scrolling list of
// option nodes, each shown as a WinForms RadioButton, CheckBox or Label; a click selects the node.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.OptionList
{
    public class SmartOptionList : Panel, ISupportInitialize
    {
        private readonly ItemHost host;
        private readonly Dictionary<SmartItem, Control> views = new Dictionary<SmartItem, Control>();

        public SmartOptionList()
        {
            this.host = new ItemHost(this, this.Rebuild, this.UpdateItem, delegate(string text) { return new Node(text); });
            this.host.SelectedItemChanged += delegate { this.ShowSelection(); };
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public SmartOptionList(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public SmartItemCollection Items
        {
            get { return this.host.Items; }
        }

        public SmartItem SelectedItem
        {
            get { return this.host.SelectedItem; }
            set { this.host.SelectedItem = value; }
        }

        /// <summary>
        /// UIStyle is only stored in this stub and never changes how the list is drawn, unlike the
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
                // Docked to the top in reverse order, so the first item ends up topmost.
                for (int i = this.Items.Count - 1; i >= 0; i--)
                {
                    SmartItem item = this.Items[i];
                    if (!item.Visible)
                        continue;
                    Control view = this.CreateView(item);
                    view.Dock = DockStyle.Top;
                    this.views[item] = view;
                    this.Apply(item, view);
                    this.Controls.Add(view);
                }
            }
            finally
            {
                this.ResumeLayout(true);
            }
            this.ShowSelection();
        }

        private Control CreateView(SmartItem item)
        {
            ButtonBase button;
            if (item is RadioButtonNode)
                button = new RadioButton();
            else if (item is CheckBoxNode)
                button = new CheckBox();
            else
            {
                Label label = new Label();
                label.AutoSize = false;
                label.Height = this.Font.Height + 6;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Click += delegate { this.SelectedItem = item; item.PerformClick(); };
                return label;
            }
            RadioButton radio = button as RadioButton;
            if (radio != null)
                radio.AutoCheck = false;
            else
                ((CheckBox)button).AutoCheck = false;
            button.Height = this.Font.Height + 8;
            button.Click += delegate { this.OnButtonClick(item); };
            return button;
        }

        private void OnButtonClick(SmartItem item)
        {
            if (!item.Enabled)
                return;
            RadioButtonNode radio = item as RadioButtonNode;
            CheckBoxNode check = item as CheckBoxNode;
            if (radio != null)
                radio.Checked = true;
            else if (check != null)
                check.Checked = !check.Checked;
            this.SelectedItem = item;
            item.PerformClick();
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
            if (item.OwnFont != null)
                view.Font = item.OwnFont;
            if (!item.ForeColor.IsEmpty)
                view.ForeColor = item.ForeColor;
            RadioButton radio = view as RadioButton;
            if (radio != null)
                radio.Checked = ((RadioButtonNode)item).Checked;
            CheckBox check = view as CheckBox;
            if (check != null)
                check.Checked = ((CheckBoxNode)item).Checked;
        }

        private void ShowSelection()
        {
            foreach (KeyValuePair<SmartItem, Control> pair in this.views)
            {
                bool selected = pair.Key == this.SelectedItem;
                pair.Value.BackColor = selected ? SystemColors.Highlight : this.BackColor;
                pair.Value.ForeColor = selected ? SystemColors.HighlightText
                    : pair.Key.ForeColor.IsEmpty ? this.ForeColor : pair.Key.ForeColor;
            }
        }
    }
}
