// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Grid
{
    /// <summary>
    /// The value of one column in one row. Events raised on a cell of a data row also reach the
    /// handlers set on the same cell of the grid's DataRowTemplate, so handlers set on the template
    /// apply to every row.
    /// </summary>
    public class Cell : VisualGridElement
    {
        private object value;
        private ICellViewer cellViewer;
        private ICellEditor cellEditor;
        private bool? wordWrap;
        internal readonly CellRow row;
        internal readonly Column column;

        internal Cell(CellRow row, Column column)
        {
            this.row = row;
            this.column = column;
        }

        public event ValueChangingEventHandler ValueChanging;
        public event CellValidationErrorEventHandler ValidationError;
        public event EnteringEditEventHandler EnteringEdit;
        public event LeavingEditEventHandler LeavingEdit;
        public event EventHandler Click;

        public CellRow ParentRow { get { return row; } }

        public Column ParentColumn { get { return column; } }

        public string FieldName { get { return column == null ? null : column.FieldName; } }

        public override DetailGrid ParentGrid { get { return row == null ? null : row.ParentGrid; } }

        /// <summary>
        /// Setting the value raises ValueChanging (a handler may change or cancel it) and puts a data
        /// row into edit until EndEdit writes it back.
        /// </summary>
        public object Value
        {
            get { return value; }
            set { SetValue(value, false); }
        }

        /// <summary>The viewer of the cell, or else the one of its template cell or column.</summary>
        public ICellViewer CellViewer
        {
            get
            {
                if (cellViewer != null)
                    return cellViewer;
                Cell template = TemplateCell;
                if (template != null && template.cellViewer != null)
                    return template.cellViewer;
                return column.CellViewer;
            }
            set { cellViewer = value; Repaint(); }
        }

        /// <summary>The editor of the cell, or else the one of its template cell or column.</summary>
        public ICellEditor CellEditor
        {
            get
            {
                if (cellEditor != null)
                    return cellEditor;
                Cell template = TemplateCell;
                if (template != null && template.cellEditor != null)
                    return template.cellEditor;
                return column.CellEditor;
            }
            set { cellEditor = value; }
        }

        /// <summary>A cell shows only while its column and its row show.</summary>
        public override bool Visible
        {
            get { return base.Visible && column.Visible && row.Visible; }
            set { base.Visible = value; }
        }

        public bool WordWrap
        {
            get { return wordWrap ?? column.WordWrap; }
            set { wordWrap = value; Repaint(); }
        }

        public bool IsBeingEdited
        {
            get { GridControl grid = GridControl; return grid != null && grid.EditedCell == this; }
        }

        /// <summary>Opens the cell's editor over the cell, unless the cell is read-only.</summary>
        public void EnterEdit()
        {
            GridControl grid = GridControl;
            if (grid != null)
                grid.EnterEdit(this, null);
        }

        /// <summary>Closes the editor; with commit the edited value is validated and stored.</summary>
        public void LeaveEdit(bool commit)
        {
            GridControl grid = GridControl;
            if (grid != null && grid.EditedCell == this)
                grid.LeaveEdit(commit);
        }

        /// <summary>The width the value needs, as the viewer reports it or as text.</summary>
        public int GetFittedWidth()
        {
            ICellViewer viewer = CellViewer;
            if (viewer != null)
            {
                try
                {
                    int width = viewer.GetFittedWidth(this);
                    if (width > 0)
                        return width;
                }
                catch (Exception)
                {
                }
            }
            return TextRenderer.MeasureText(GetDisplayText(), Font).Width + 8;
        }

        public override StringFormat GetStringFormatToPaint()
        {
            StringFormat format = base.GetStringFormatToPaint();
            if (WordWrap)
                format.FormatFlags &= ~StringFormatFlags.NoWrap;
            return format;
        }

        /// <summary>The value as the grid writes it: formatted with the column's FormatSpecifier.</summary>
        internal string GetDisplayText()
        {
            if (value == null || value is DBNull)
                return string.Empty;
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(column.FormatSpecifier))
                return formattable.ToString(column.FormatSpecifier, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The cell of the same column in the grid's DataRowTemplate, when this is a data row cell.</summary>
        internal Cell TemplateCell
        {
            get
            {
                DataRow dataRow = row as DataRow;
                if (dataRow == null || row.ParentGrid == null)
                    return null;
                DataRow template = row.ParentGrid.DataRowTemplate;
                if (template == null || template == row)
                    return null;
                return template.Cells[column.FieldName];
            }
        }

        internal override Color InheritedBackColor
        {
            get
            {
                Cell template = TemplateCell;
                if (template != null && template.HasOwnBackColor)
                    return template.OwnBackColor;
                if (column.HasOwnBackColor)
                    return column.OwnBackColor;
                return row.BackColor;
            }
        }

        internal override Color InheritedForeColor
        {
            get
            {
                Cell template = TemplateCell;
                if (template != null && template.HasOwnForeColor)
                    return template.OwnForeColor;
                if (column.HasOwnForeColor)
                    return column.OwnForeColor;
                return row.ForeColor;
            }
        }

        internal override Font InheritedFont
        {
            get
            {
                Cell template = TemplateCell;
                if (template != null && template.HasOwnFont)
                    return template.OwnFont;
                return column.HasOwnFont ? column.OwnFont : row.Font;
            }
        }

        internal override bool InheritedReadOnly
        {
            get
            {
                Cell template = TemplateCell;
                if (template != null && template.HasOwnReadOnly)
                    return template.ReadOnly;
                return column.HasOwnReadOnly ? column.ReadOnly : row.ReadOnly;
            }
        }

        internal override HorizontalAlignment InheritedHorizontalAlignment
        {
            get { return column.HasOwnHorizontalAlignment ? column.HorizontalAlignment : row.HorizontalAlignment; }
        }

        /// <summary>Stores a value. fromSource: loaded from the bound object, so no event and no edit.</summary>
        internal void SetValue(object newValue, bool fromSource)
        {
            if (fromSource)
            {
                value = newValue;
                return;
            }
            ValueChangingEventArgs e = new ValueChangingEventArgs(newValue);
            RaiseValueChanging(e);
            if (e.Cancel)
                return;
            row.OnCellValueSetting();
            value = e.NewValue;
            row.OnCellValueSet(this);
        }

        /// <summary>Stores a value the user typed: converted to the column type, then as a set from code.</summary>
        internal void SetValueFromEditor(object edited)
        {
            object converted = ConvertToColumnType(edited, column.DataType);
            SetValue(converted, false);
        }

        internal static object ConvertToColumnType(object edited, Type dataType)
        {
            if (edited == null || dataType == typeof(object) || dataType.IsInstanceOfType(edited))
                return edited;
            string text = edited as string;
            Type target = Nullable.GetUnderlyingType(dataType) ?? dataType;
            if (text != null)
            {
                if (text.Trim().Length == 0 && (!target.IsValueType || target != dataType))
                    return null;
                if (target.IsEnum)
                    return Enum.Parse(target, text.Trim(), true);
                return System.ComponentModel.TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, text.Trim());
            }
            if (target.IsEnum)
                return Enum.ToObject(target, edited);
            return Convert.ChangeType(edited, target, CultureInfo.CurrentCulture);
        }

        internal void RaiseValueChanging(ValueChangingEventArgs e)
        {
            if (ValueChanging != null)
                ValueChanging(this, e);
            Cell template = TemplateCell;
            if (template != null && template.ValueChanging != null)
                template.ValueChanging(this, e);
        }

        internal void RaiseValidationError(CellValidationErrorEventArgs e)
        {
            if (ValidationError != null)
                ValidationError(this, e);
            Cell template = TemplateCell;
            if (template != null && template.ValidationError != null)
                template.ValidationError(this, e);
        }

        internal void RaiseEnteringEdit()
        {
            EnteringEditEventArgs e = new EnteringEditEventArgs();
            if (EnteringEdit != null)
                EnteringEdit(this, e);
            Cell template = TemplateCell;
            if (template != null && template.EnteringEdit != null)
                template.EnteringEdit(this, e);
        }

        internal void RaiseLeavingEdit()
        {
            LeavingEditEventArgs e = new LeavingEditEventArgs();
            if (LeavingEdit != null)
                LeavingEdit(this, e);
            Cell template = TemplateCell;
            if (template != null && template.LeavingEdit != null)
                template.LeavingEdit(this, e);
        }

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
            Cell template = TemplateCell;
            if (template != null && template.Click != null)
                template.Click(this, EventArgs.Empty);
        }

        internal void RaiseCellKeyDown(KeyEventArgs e)
        {
            RaiseKeyDown(this, e);
            Cell template = TemplateCell;
            if (template != null)
                template.RaiseKeyDown(this, e);
        }

        internal void RaiseCellKeyUp(KeyEventArgs e)
        {
            RaiseKeyUp(this, e);
            Cell template = TemplateCell;
            if (template != null)
                template.RaiseKeyUp(this, e);
        }
    }

    /// <summary>A cell of a data row or an insertion row.</summary>
    public class DataCell : Cell
    {
        internal DataCell(CellRow row, Column column)
            : base(row, column)
        {
        }

        /// <summary>Drops the cell's own viewer, so the column's viewer shows the value again.</summary>
        public void ResetCellViewer()
        {
            CellViewer = null;
        }
    }

    /// <summary>A header cell showing a column's title.</summary>
    public class ColumnManagerCell : Cell
    {
        public ColumnManagerCell()
            : base(null, null)
        {
        }

        internal ColumnManagerCell(CellRow row, Column column)
            : base(row, column)
        {
        }

        /// <summary>The height the column title needs in the given mode.</summary>
        public virtual int GetFittedHeight(AutoHeightMode mode)
        {
            ColumnManagerRow header = ParentRow as ColumnManagerRow;
            return header == null || ParentColumn == null ? 0 : header.TitleHeight(ParentColumn, mode);
        }
    }
}
