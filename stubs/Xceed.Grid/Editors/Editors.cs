// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
    /// <summary>The signs a GridNumericTextBox accepts.</summary>
    [Flags]
    public enum Signs
    {
        Positive = 1,
        Negative = 2
    }

    /// <summary>A text box editor: the cell's value as text in, the typed text out.</summary>
    public class GridTextBox : TextBox, ICellEditor
    {
        public GridTextBox()
        {
        }

        public void SetControlValue(object value, IFormatProvider customFormatProvider)
        {
            Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, customFormatProvider ?? CultureInfo.CurrentCulture);
            SelectAll();
        }

        public object GetControlValue()
        {
            return Text;
        }
    }

    /// <summary>A text box for numbers: it takes digits, the decimal separator when Decimals allows and the signs AllowedSigns allows.</summary>
    public class GridNumericTextBox : TextBox, ICellEditor
    {
        private int decimals;

        public GridNumericTextBox()
        {
            AllowedSigns = Signs.Positive | Signs.Negative;
        }

        /// <summary>Digits after the decimal separator.</summary>
        public int Decimals
        {
            get { return decimals; }
            set { decimals = Math.Max(0, value); }
        }

        public Signs AllowedSigns { get; set; }

        /// <summary>The most characters that can be typed.</summary>
        public int Length
        {
            get { return MaxLength; }
            set { MaxLength = value; }
        }

        /// <summary>The typed number; 0 when the box is empty.</summary>
        public double Value
        {
            get
            {
                double number;
                return double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ? number : 0;
            }
            set { Text = value.ToString("F" + decimals, CultureInfo.CurrentCulture); }
        }

        public void SetControlValue(object value, IFormatProvider customFormatProvider)
        {
            if (value == null || value is DBNull)
                Text = string.Empty;
            else
                Value = Convert.ToDouble(value, CultureInfo.CurrentCulture);
            SelectAll();
        }

        public object GetControlValue()
        {
            if (Text.Trim().Length == 0)
                return null;
            return double.Parse(Text, NumberStyles.Number, CultureInfo.CurrentCulture);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            char c = e.KeyChar;
            if (char.IsControl(c) || char.IsDigit(c))
                return;
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string negative = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
            if (decimals > 0 && separator.IndexOf(c) >= 0 && Text.IndexOf(separator, StringComparison.Ordinal) < 0)
                return;
            if ((AllowedSigns & Signs.Negative) != 0 && negative.IndexOf(c) >= 0 && SelectionStart == 0)
                return;
            e.Handled = true;
        }
    }

    /// <summary>A masked text box editor: the value as text in, the typed text out.</summary>
    public class GridMaskedTextBox : MaskedTextBox, ICellEditor
    {
        public GridMaskedTextBox()
        {
        }

        public void SetControlValue(object value, IFormatProvider customFormatProvider)
        {
            Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, customFormatProvider ?? CultureInfo.CurrentCulture);
        }

        public object GetControlValue()
        {
            return Text;
        }
    }

    /// <summary>A date and time picker editor.</summary>
    public class GridDateTimePicker : DateTimePicker, ICellEditor
    {
        public GridDateTimePicker()
        {
        }

        public void SetControlValue(object value, IFormatProvider customFormatProvider)
        {
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                if (date < MinDate)
                    date = MinDate;
                if (date > MaxDate)
                    date = MaxDate;
                Value = date;
            }
        }

        public object GetControlValue()
        {
            return Value;
        }
    }

    /// <summary>
    /// A drop-down list of DataSource items. As an editor it selects the item whose ValueMember is the
    /// cell's value and gives back the chosen item's ValueMember; as a viewer it shows the DisplayMember
    /// of the item whose ValueMember is the cell's value.
    /// </summary>
    public class GridComboBox : ComboBox, ICellEditor, ICellViewer
    {
        public GridComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // A choice is this box's own: boxes on one list do not share a position.
            BindingContext = new BindingContext();
        }

        public void SetControlValue(object value, IFormatProvider customFormatProvider)
        {
            object item = FindItem(value);
            if (item != null && Items.Contains(item))
                SelectedItem = item;
            else if (!string.IsNullOrEmpty(ValueMember) && DataSource != null)
                SelectedValue = value;
            else
                SelectedItem = value;
        }

        public object GetControlValue()
        {
            object item = SelectedItem;
            if (item == null)
                return null;
            return string.IsNullOrEmpty(ValueMember) ? item : ItemProperty(item, ValueMember);
        }

        public bool PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            object item = FindItem(cell.Value);
            if (item == null)
                return false;
            string text = string.IsNullOrEmpty(DisplayMember) ? Convert.ToString(item, CultureInfo.CurrentCulture) : Convert.ToString(ItemProperty(item, DisplayMember), CultureInfo.CurrentCulture);
            using (SolidBrush brush = new SolidBrush(cell.ForeColor.IsEmpty ? SystemColors.WindowText : cell.ForeColor))
            using (StringFormat format = cell.GetStringFormatToPaint())
                e.Graphics.DrawString(text, cell.Font, brush, e.DisplayRectangle, format);
            return true;
        }

        public int GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
            return -1;
        }

        public int GetFittedWidth(Cell cell)
        {
            object item = FindItem(cell.Value);
            if (item == null)
                return -1;
            string text = string.IsNullOrEmpty(DisplayMember) ? Convert.ToString(item, CultureInfo.CurrentCulture) : Convert.ToString(ItemProperty(item, DisplayMember), CultureInfo.CurrentCulture);
            return TextRenderer.MeasureText(text, cell.Font).Width + 8;
        }

        /// <summary>The item (of DataSource, or else of Items) whose ValueMember equals the value.</summary>
        private object FindItem(object value)
        {
            if (value == null)
                return null;
            IEnumerable source = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IEnumerable;
            if (source == null)
                source = Items;
            foreach (object item in source)
            {
                object key = string.IsNullOrEmpty(ValueMember) ? item : ItemProperty(item, ValueMember);
                if (object.Equals(key, value) || (key != null && Convert.ToString(key, CultureInfo.InvariantCulture) == Convert.ToString(value, CultureInfo.InvariantCulture)))
                    return item;
            }
            return null;
        }

        private static object ItemProperty(object item, string name)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[name];
            return property == null ? null : property.GetValue(item);
        }
    }

    /// <summary>Edits a cell with any control: the cell's value goes into, and comes back from, the named property of the control.</summary>
    public class CustomEditor : ICellEditor
    {
        private readonly string propertyName;

        public CustomEditor(Control control, string propertyName, bool handleActivationClick)
        {
            Control = control;
            this.propertyName = propertyName;
        }

        public Control Control { get; private set; }

        public void SetControlValue(object value, IFormatProvider customFormatProvider)
        {
            if (value == null || value is DBNull)
                return;
            PropertyDescriptor property = TypeDescriptor.GetProperties(Control)[propertyName];
            if (property != null)
                property.SetValue(Control, Cell.ConvertToColumnType(value, property.PropertyType));
        }

        public object GetControlValue()
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(Control)[propertyName];
            return property == null ? null : property.GetValue(Control);
        }
    }

    /// <summary>Shows a cell's value through a control: the value goes into the named property and the control's text is drawn.</summary>
    public class ControlViewer : ICellViewer
    {
        private readonly string propertyName;

        public ControlViewer(Control control, string propertyName)
        {
            Control = control;
            this.propertyName = propertyName;
        }

        public Control Control { get; private set; }

        public bool PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            ICellViewer viewer = Control as ICellViewer;
            if (viewer != null)
                return viewer.PaintCellValue(e, cell);
            try
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(Control)[propertyName];
                if (property != null)
                    property.SetValue(Control, Cell.ConvertToColumnType(cell.Value, property.PropertyType));
            }
            catch (Exception)
            {
                return false;
            }
            using (SolidBrush brush = new SolidBrush(cell.ForeColor.IsEmpty ? SystemColors.WindowText : cell.ForeColor))
            using (StringFormat format = cell.GetStringFormatToPaint())
                e.Graphics.DrawString(Control.Text, cell.Font, brush, e.DisplayRectangle, format);
            return true;
        }

        public int GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
            return -1;
        }

        public int GetFittedWidth(Cell cell)
        {
            return -1;
        }
    }
}
