// Stand-in for Janus.Windows.GridEX.EditControls.MultiColumnCombo (Janus.Windows.GridEX.v3.dll): a drop-down list whose
// rows come from DropDownList (a GridEX). The list shows the visible columns side by side, the box shows the
// DisplayMember of the chosen row, and Value is that row's ValueMember.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class MultiColumnCombo : ComboBase
    {
        private readonly ComboBox combo;
        private readonly GridEX dropDownList = new GridEX();
        private object pendingValue;
        private bool selecting;
        private string raisedText = string.Empty;

        public MultiColumnCombo()
            : this(new ComboBox())
        {
        }

        private MultiColumnCombo(ComboBox combo)
            : base(combo)
        {
            this.combo = combo;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.DrawMode = DrawMode.OwnerDrawFixed;
            combo.DrawItem += this.ComboDrawItem;
            combo.DropDown += delegate { this.SyncRows(); this.combo.DropDownWidth = this.ListWidth(); };
            combo.SelectedIndexChanged += this.ComboSelectedIndexChanged;
            combo.TextChanged += delegate { if (!this.selecting) this.RaiseTextChanged(); };
            this.dropDownList.LayoutChanged += delegate { this.SyncRows(); };
        }

        public event EventHandler ValueChanged;

        /// <summary>The grid that holds the rows and columns of the list.</summary>
        public GridEX DropDownList
        {
            get { return this.dropDownList; }
        }

        public GridEXLayout DesignTimeLayout { get; set; }

        public object DataSource
        {
            get { return this.dropDownList.DataSource; }
            set { this.dropDownList.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return this.dropDownList.DisplayMember; }
            set { this.dropDownList.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return this.dropDownList.ValueMember; }
            set { this.dropDownList.ValueMember = value; }
        }

        /// <summary>ValueMember of the chosen row; a value set that no row has is kept until a row with it appears.</summary>
        public object Value
        {
            get
            {
                object row = this.combo.SelectedItem;
                return row != null ? GridEX.GetMember(row, this.ValueMember) : this.pendingValue;
            }
            set
            {
                object old = this.Value;
                this.pendingValue = value;
                this.SyncRows();
                this.SelectByValue();
                if (!object.Equals(old, this.Value))
                    this.OnValueChanged(EventArgs.Empty);
                this.RaiseTextChanged();
            }
        }

        /// <summary>DisplayMember of the chosen row; setting it chooses the row showing that text, or no row when none does.</summary>
        public override string Text
        {
            get { return this.combo != null ? this.ItemText(this.combo.SelectedItem) : string.Empty; }
            set
            {
                this.SyncRows();
                for (int i = 0; i < this.combo.Items.Count; i++)
                {
                    if (this.ItemText(this.combo.Items[i]) == value)
                    {
                        this.combo.SelectedIndex = i;
                        return;
                    }
                }
                this.combo.SelectedIndex = -1;
            }
        }

        public int SelectedIndex
        {
            get { return this.combo.SelectedIndex; }
            set { this.SyncRows(); this.combo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return this.combo.SelectedItem; }
            set { this.SyncRows(); this.combo.SelectedItem = value; }
        }

        public bool DroppedDown
        {
            get { return this.combo.DroppedDown; }
            set { this.combo.DroppedDown = value; }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler handler = this.ValueChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>Refills the list when the bound rows differ from those shown.</summary>
        private void SyncRows()
        {
            IList rows = this.dropDownList.Rows;
            this.combo.DisplayMember = this.DisplayMember;
            bool same = rows.Count == this.combo.Items.Count;
            for (int i = 0; same && i < rows.Count; i++)
                same = object.Equals(rows[i], this.combo.Items[i]);
            if (same)
            {
                this.combo.Invalidate();
                return;
            }
            object value = this.Value;
            this.selecting = true;
            try
            {
                this.combo.BeginUpdate();
                this.combo.Items.Clear();
                foreach (object row in rows)
                    this.combo.Items.Add(row);
                this.combo.EndUpdate();
                this.pendingValue = value;
                this.SelectByValue();
                // A refilled list may no longer hold the chosen row: the text it shows now is the
                // one a later choice changes (a new list's first row may show the old text).
                this.raisedText = this.Text;
            }
            finally
            {
                this.selecting = false;
            }
        }

        private void SelectByValue()
        {
            int index = -1;
            if (this.pendingValue != null)
            {
                for (int i = 0; i < this.combo.Items.Count && index < 0; i++)
                    if (SameValue(GridEX.GetMember(this.combo.Items[i], this.ValueMember), this.pendingValue))
                        index = i;
            }
            this.selecting = true;
            try
            {
                if (this.combo.SelectedIndex != index)
                    this.combo.SelectedIndex = index;
            }
            finally
            {
                this.selecting = false;
            }
        }

        /// <summary>A row's value matches a value set in another type when the set value converts to the row's type ("2" and 2).</summary>
        private static bool SameValue(object rowValue, object value)
        {
            if (object.Equals(rowValue, value))
                return true;
            if (rowValue == null || value == null || !(value is IConvertible))
                return false;
            try
            {
                return object.Equals(rowValue, Convert.ChangeType(value, rowValue.GetType(), System.Globalization.CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ComboSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.selecting)
                return;
            object old = this.pendingValue;
            this.pendingValue = null;
            if (this.combo.SelectedIndex >= 0 || old != null)
                this.OnValueChanged(EventArgs.Empty);
            this.RaiseTextChanged();
        }

        /// <summary>
        /// TextChanged once the box shows another text; the ComboBox under it (Mono) does not raise
        /// it when the chosen row changes.
        /// </summary>
        private void RaiseTextChanged()
        {
            if (this.Text == this.raisedText)
                return;
            this.raisedText = this.Text;
            this.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>The DisplayMember of a row as text; empty when the row has none.</summary>
        private string ItemText(object row)
        {
            object text = row != null ? GridEX.GetMember(row, this.DisplayMember) : null;
            return text != null ? text.ToString() : string.Empty;
        }

        private int ListWidth()
        {
            int width = 0;
            foreach (GridEXColumn column in this.dropDownList.Columns)
                if (column.Visible)
                    width += column.Width;
            return Math.Max(this.combo.Width, width + SystemInformation.VerticalScrollBarWidth);
        }

        private void ComboDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.combo.Items.Count)
            {
                object row = this.combo.Items[e.Index];
                bool inBox = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
                Color color = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemColors.HighlightText : this.ForeColor;
                const TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                if (inBox || this.dropDownList.Columns.Count == 0)
                {
                    TextRenderer.DrawText(e.Graphics, this.ItemText(row), e.Font, e.Bounds, color, flags);
                }
                else
                {
                    int x = e.Bounds.X;
                    foreach (GridEXColumn column in this.dropDownList.Columns)
                    {
                        if (!column.Visible)
                            continue;
                        Rectangle cell = new Rectangle(x, e.Bounds.Y, column.Width, e.Bounds.Height);
                        TextRenderer.DrawText(e.Graphics, this.dropDownList.GetCellText(row, column), e.Font, cell, color, flags);
                        x += column.Width;
                    }
                }
            }
            e.DrawFocusRectangle();
        }
    }
}
