// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xceed.Grid.Collections
{
    /// <summary>The columns of a grid, in the order they were added; the on-screen order is kept apart (VisibleIndex).</summary>
    public class ColumnList : IEnumerable
    {
        private readonly DetailGrid grid;
        private readonly List<Column> items = new List<Column>();
        private readonly List<Column> displayOrder = new List<Column>();

        internal ColumnList(DetailGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return items.Count; } }

        public Column this[int index] { get { return items[index]; } }

        /// <summary>The column with this field name, or null.</summary>
        public Column this[string fieldName]
        {
            get
            {
                foreach (Column column in items)
                {
                    if (column.FieldName == fieldName)
                        return column;
                }
                return null;
            }
        }

        public void Add(Column column)
        {
            column.owner = this;
            column.parentGrid = grid;
            items.Add(column);
            displayOrder.Add(column);
            if (column.SortDirection != SortDirection.None)
                grid.SortedColumns.Track(column);
            grid.OnColumnsChanged();
        }

        public void Remove(Column column)
        {
            if (!items.Remove(column))
                return;
            displayOrder.Remove(column);
            grid.SortedColumns.Forget(column);
            column.owner = null;
            grid.OnColumnsChanged();
        }

        public void Clear()
        {
            foreach (Column column in items)
            {
                column.owner = null;
                grid.SortedColumns.Forget(column);
            }
            items.Clear();
            displayOrder.Clear();
            grid.OnColumnsChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal int IndexOf(Column column)
        {
            return items.IndexOf(column);
        }

        internal int DisplayIndexOf(Column column)
        {
            return displayOrder.IndexOf(column);
        }

        internal void MoveToDisplayIndex(Column column, int index)
        {
            if (!displayOrder.Remove(column))
                return;
            index = Math.Max(0, Math.Min(index, displayOrder.Count));
            displayOrder.Insert(index, column);
        }

        /// <summary>The columns in their on-screen order.</summary>
        internal List<Column> DisplayOrder { get { return displayOrder; } }
    }

    /// <summary>The data rows of a grid, in the order they were added.</summary>
    public class DataRowList : IEnumerable
    {
        private readonly DetailGrid grid;
        private readonly List<DataRow> items = new List<DataRow>();

        internal DataRowList(DetailGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return items.Count; } }

        public DataRow this[int index] { get { return items[index]; } }

        /// <summary>Adds a new row made from the DataRowTemplate. The row is in edit until EndEdit.</summary>
        public DataRow AddNew()
        {
            DataRow row = grid.CreateDataRow();
            Insert(items.Count, row);
            row.BeginEdit(true);
            return row;
        }

        public int IndexOf(Row row)
        {
            DataRow dataRow = row as DataRow;
            return dataRow == null ? -1 : items.IndexOf(dataRow);
        }

        public void Remove(DataRow row)
        {
            if (!items.Remove(row))
                return;
            grid.OnDataRowRemoved(row);
        }

        public void Clear()
        {
            DataRow[] removed = items.ToArray();
            items.Clear();
            foreach (DataRow row in removed)
                grid.OnDataRowRemoved(row);
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal void Insert(int index, DataRow row)
        {
            items.Insert(index, row);
            grid.OnDataRowAdded(row);
        }

        internal void RemoveAt(int index)
        {
            Remove(items[index]);
        }

        internal List<DataRow> Items { get { return items; } }
    }

    /// <summary>The detail grids of a row, or the detail grid templates of a grid.</summary>
    public class DetailGridList : IEnumerable
    {
        private readonly DetailGrid owner;
        private readonly List<DetailGrid> items = new List<DetailGrid>();

        internal DetailGridList(DetailGrid owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }

        public DetailGrid this[int index] { get { return items[index]; } }

        public void Add(DetailGrid detailGrid)
        {
            items.Add(detailGrid);
            if (owner != null)
            {
                detailGrid.parentGrid = owner;
                owner.OnDetailGridTemplatesChanged();
            }
        }

        public void Clear()
        {
            items.Clear();
            if (owner != null)
                owner.OnDetailGridTemplatesChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal void SetItems(IEnumerable<DetailGrid> grids)
        {
            items.Clear();
            items.AddRange(grids);
        }
    }

    /// <summary>Header rows of a grid or a group.</summary>
    public class RowList : IEnumerable
    {
        private readonly DetailGrid grid;
        private readonly Group group;
        private readonly List<Row> items = new List<Row>();

        internal RowList(DetailGrid grid, Group group)
        {
            this.grid = grid;
            this.group = group;
        }

        public int Count { get { return items.Count; } }

        public Row this[int index] { get { return items[index]; } }

        public void Add(Row row)
        {
            items.Add(row);
            row.group = group;
            row.parentGrid = group != null ? group.OwnerGrid : grid;
            if (row.parentGrid != null)
                row.parentGrid.OnHeaderRowsChanged();
        }

        public bool Contains(Row row)
        {
            return items.Contains(row);
        }

        public void Clear()
        {
            items.Clear();
            DetailGrid owner = group != null ? group.OwnerGrid : grid;
            if (owner != null)
                owner.OnHeaderRowsChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal void SetOwner(DetailGrid owner)
        {
            foreach (Row row in items)
                row.parentGrid = owner;
        }
    }

    /// <summary>The columns a grid sorts by, first one first.</summary>
    public class SortedColumnList : IEnumerable
    {
        private readonly DetailGrid grid;
        private readonly List<Column> items = new List<Column>();

        internal SortedColumnList(DetailGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return items.Count; } }

        /// <summary>Sorts by the column with this field name too, ascending unless it has a direction.</summary>
        public void Add(string fieldName)
        {
            Column column = grid.Columns[fieldName];
            if (column == null)
                throw new ArgumentException("No column named " + fieldName, "fieldName");
            Add(column);
        }

        public void Add(Column column)
        {
            if (column.SortDirection == SortDirection.None)
                column.SetSortDirectionOnly(SortDirection.Ascending);
            if (!items.Contains(column))
                items.Add(column);
            grid.OnSortChanged();
        }

        public void Clear()
        {
            foreach (Column column in items)
                column.SetSortDirectionOnly(SortDirection.None);
            items.Clear();
            grid.OnSortChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        /// <summary>Follows a column whose SortDirection was set.</summary>
        internal void Track(Column column)
        {
            if (column.SortDirection == SortDirection.None)
                items.Remove(column);
            else if (!items.Contains(column))
                items.Add(column);
            grid.OnSortChanged();
        }

        internal void Forget(Column column)
        {
            items.Remove(column);
        }

        internal List<Column> Items { get { return items; } }
    }

    /// <summary>Groups of a grid or subgroups of a group, or the group templates of a grid.</summary>
    public class GroupList : IEnumerable
    {
        private readonly DetailGrid grid;
        private readonly List<Group> items = new List<Group>();

        internal GroupList(DetailGrid grid)
        {
            this.grid = grid;
        }

        public int Count { get { return items.Count; } }

        public Group this[int index] { get { return items[index]; } }

        public void Add(Group group)
        {
            items.Add(group);
            if (grid != null)
            {
                group.AttachTemplate(grid);
                grid.OnGroupTemplatesChanged();
            }
        }

        public void Clear()
        {
            items.Clear();
            if (grid != null)
                grid.OnGroupTemplatesChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal List<Group> Items { get { return items; } }
    }

    /// <summary>The rows the user or the code selected.</summary>
    public class SelectedRowList : IEnumerable
    {
        private readonly GridControl grid;
        private readonly List<Row> items = new List<Row>();

        internal SelectedRowList(GridControl grid)
        {
            this.grid = grid;
        }

        public int Count { get { return items.Count; } }

        public void Add(Row row)
        {
            if (!items.Contains(row))
                items.Add(row);
            grid.Invalidate();
        }

        public void Clear()
        {
            items.Clear();
            grid.Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal bool Contains(Row row)
        {
            return items.Contains(row);
        }

        internal void Remove(Row row)
        {
            items.Remove(row);
            grid.Invalidate();
        }
    }

    /// <summary>The cells of a row: one per column of the row's grid, in column order.</summary>
    public class CellList : IEnumerable
    {
        private readonly CellRow row;
        private readonly Dictionary<Column, Cell> cells = new Dictionary<Column, Cell>();

        internal CellList(CellRow row)
        {
            this.row = row;
        }

        public int Count { get { return row.ParentGrid == null ? 0 : row.ParentGrid.Columns.Count; } }

        public Cell this[int index] { get { return CellOf(row.ParentGrid.Columns[index]); } }

        /// <summary>The cell of the column with this field name, or null.</summary>
        public Cell this[string fieldName]
        {
            get
            {
                if (row.ParentGrid == null)
                    return null;
                Column column = row.ParentGrid.Columns[fieldName];
                return column == null ? null : CellOf(column);
            }
        }

        public int IndexOf(string fieldName)
        {
            if (row.ParentGrid == null)
                return -1;
            Column column = row.ParentGrid.Columns[fieldName];
            return column == null ? -1 : column.Index;
        }

        public IEnumerator GetEnumerator()
        {
            List<Cell> list = new List<Cell>();
            if (row.ParentGrid != null)
            {
                foreach (Column column in row.ParentGrid.Columns)
                    list.Add(CellOf(column));
            }
            return list.GetEnumerator();
        }

        internal Cell CellOf(Column column)
        {
            Cell cell;
            if (!cells.TryGetValue(column, out cell))
            {
                cell = row.CreateCell(column);
                cells.Add(column, cell);
            }
            return cell;
        }
    }

    /// <summary>Data rows in the order the grid shows them.</summary>
    public class ReadOnlyDataRowList : IEnumerable
    {
        private readonly List<DataRow> items;

        internal ReadOnlyDataRowList(List<DataRow> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        public DataRow this[int index] { get { return items[index]; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
