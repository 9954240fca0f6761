// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
    /// <summary>A column of a grid: a field name, the type of its values and how they are shown and edited.</summary>
    public class Column : GridElement
    {
        internal const int DefaultWidth = 75;

        private string title;
        private int width = DefaultWidth;
        private SortDirection sortDirection = SortDirection.None;
        private ICellViewer cellViewer;
        private ICellEditor cellEditor;
        internal ColumnList owner;
        internal PropertyDescriptor boundProperty;
        internal int boundIndex = -1;

        public Column(string fieldName, Type dataType)
        {
            FieldName = fieldName;
            DataType = dataType ?? typeof(object);
            CanBeSorted = true;
        }

        public string FieldName { get; private set; }

        public Type DataType { get; private set; }

        /// <summary>The header text; the field name until one is set.</summary>
        public string Title
        {
            get { return title ?? FieldName; }
            set { title = value; Repaint(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Changed(); }
        }

        /// <summary>Position of the column in the grid's column list.</summary>
        public int Index
        {
            get { return owner == null ? -1 : owner.IndexOf(this); }
        }

        /// <summary>Position of the column on screen. Setting it moves the column there and shifts the others.</summary>
        public int VisibleIndex
        {
            get { return owner == null ? -1 : owner.DisplayIndexOf(this); }
            set
            {
                if (owner != null)
                {
                    owner.MoveToDisplayIndex(this, value);
                    Changed();
                }
            }
        }

        public ICellViewer CellViewer
        {
            get { return cellViewer; }
            set { cellViewer = value; Repaint(); }
        }

        public ICellEditor CellEditor
        {
            get { return cellEditor; }
            set { cellEditor = value; }
        }

        /// <summary>Setting a direction puts the column into the grid's sorted columns; None takes it out.</summary>
        public SortDirection SortDirection
        {
            get { return sortDirection; }
            set
            {
                sortDirection = value;
                DetailGrid grid = ParentGrid;
                if (grid != null)
                    grid.SortedColumns.Track(this);
                Changed();
            }
        }

        internal void SetSortDirectionOnly(SortDirection direction)
        {
            sortDirection = direction;
        }

        /// <summary>Compares two values of this column when sorting; the values' own order when null.</summary>
        public IComparer DataComparer { get; set; }

        public bool CanBeSorted { get; set; }

        /// <summary>A .NET format string the grid applies to IFormattable values.</summary>
        public string FormatSpecifier { get; set; }

        public bool WordWrap { get; set; }

        /// <summary>The width the header text and the widest value need.</summary>
        public int GetFittedWidth()
        {
            DetailGrid grid = ParentGrid;
            Font headerFont = grid != null && grid.GridControl != null ? grid.GridControl.Font : Control.DefaultFont;
            int fitted = TextRenderer.MeasureText(Title, headerFont).Width + 8;
            if (grid != null)
            {
                foreach (DataRow row in grid.DataRows)
                {
                    if (!row.Visible)
                        continue;
                    Cell cell = row.Cells[FieldName];
                    if (cell != null)
                        fitted = Math.Max(fitted, cell.GetFittedWidth());
                }
            }
            return fitted;
        }

        internal override Color InheritedBackColor { get { return Color.Empty; } }
        internal override Color InheritedForeColor { get { return Color.Empty; } }

        internal Column CloneColumn()
        {
            Column copy = new Column(FieldName, DataType);
            CopyLookTo(copy);
            copy.title = title;
            copy.width = width;
            copy.sortDirection = sortDirection;
            copy.cellViewer = cellViewer;
            copy.cellEditor = cellEditor;
            copy.DataComparer = DataComparer;
            copy.CanBeSorted = CanBeSorted;
            copy.FormatSpecifier = FormatSpecifier;
            copy.WordWrap = WordWrap;
            return copy;
        }
    }
}
