// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
    /// <summary>
    /// A grid of columns and data rows. A GridControl shows one (its master grid); a DetailGrid added
    /// to DetailGridTemplates is the template copied for every data row, under which the copy shows.
    /// </summary>
    public class DetailGrid : GridElement
    {
        private readonly ColumnList columns;
        private readonly DataRowList dataRows;
        private readonly RowList headerRows;
        private readonly DetailGridList detailGridTemplates;
        private readonly SortedColumnList sortedColumns;
        private readonly GroupList groupTemplates;
        private readonly GroupList groups;
        private readonly Margin sideMargin = new Margin();
        private DataRow dataRowTemplate;
        private bool collapsed;
        private object dataSource;
        private IBindingList boundBindingList;
        private int detailGridVersion;
        private bool groupsValid;
        internal GridControl gridControl;
        internal DetailGrid template;
        internal DataRow parentDataRow;

        public DetailGrid()
        {
            columns = new ColumnList(this);
            dataRows = new DataRowList(this);
            headerRows = new RowList(this, null);
            detailGridTemplates = new DetailGridList(this);
            sortedColumns = new SortedColumnList(this);
            groupTemplates = new GroupList(this);
            groups = new GroupList(null);
            DataRowTemplate = new DataRow();
        }

        public event EventHandler CollapsedChanged;
        public event InitializingDetailGridEventHandler InitializingDetailGrid;

        /// <summary>The space at the left of a detail grid, under its parent row.</summary>
        public sealed class Margin
        {
            internal Margin()
            {
                Width = 16;
            }

            public int Width { get; set; }
        }

        public ColumnList Columns { get { return columns; } }

        public DataRowList DataRows { get { return dataRows; } }

        public RowList HeaderRows { get { return headerRows; } }

        public SortedColumnList SortedColumns { get { return sortedColumns; } }

        /// <summary>The templates of the detail grids of this grid's rows (shared with the template this grid was made from).</summary>
        public DetailGridList DetailGridTemplates
        {
            get { return template != null ? template.DetailGridTemplates : detailGridTemplates; }
        }

        /// <summary>The row new data rows copy their settings from; handlers set on its cells apply to every row.</summary>
        public DataRow DataRowTemplate
        {
            get { return template != null ? template.DataRowTemplate : dataRowTemplate; }
            set
            {
                dataRowTemplate = value;
                if (value != null)
                    value.parentGrid = this;
            }
        }

        public override DetailGrid ParentGrid { get { return parentGrid; } }

        public override GridControl GridControl
        {
            get
            {
                if (gridControl != null)
                    return gridControl;
                return parentGrid == null ? null : parentGrid.GridControl;
            }
        }

        /// <summary>The data row this detail grid belongs to; null for a template or the master grid.</summary>
        public DataRow ParentDataRow { get { return parentDataRow; } }

        public Margin SideMargin { get { return sideMargin; } }

        public bool HideSelection { get; set; }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (collapsed == value)
                    return;
                collapsed = value;
                Changed();
                RaiseCollapsedChanged();
            }
        }

        public void Collapse()
        {
            Collapsed = true;
        }

        public void Expand()
        {
            Collapsed = false;
        }

        /// <summary>
        /// The list the grid shows: setting it makes one column per property of the list's items (or
        /// per element when the items are arrays) and one data row per item.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, string.Empty); }
        }

        /// <summary>
        /// GroupTemplates is internal in this stub, unlike Xceed Grid, where a grid's
        /// GroupTemplates collection is public so callers can add Group templates to it directly.
        /// </summary>
        internal GroupList GroupTemplates { get { return groupTemplates; } }

        /// <summary>
        /// Groups is internal in this stub, unlike Xceed Grid, which exposes a grid's Groups
        /// publicly.
        /// </summary>
        internal GroupList Groups
        {
            get
            {
                EnsureGroups();
                return groups;
            }
        }

        internal int DetailGridVersion
        {
            get { return template != null ? template.DetailGridVersion : detailGridVersion; }
        }

        internal override Color InheritedBackColor
        {
            get
            {
                if (gridControl != null)
                    return gridControl.BackColor;
                return parentGrid != null ? parentGrid.BackColor : SystemColors.Window;
            }
        }

        internal override Color InheritedForeColor
        {
            get
            {
                if (gridControl != null)
                    return gridControl.ForeColor;
                return parentGrid != null ? parentGrid.ForeColor : SystemColors.WindowText;
            }
        }

        internal override Font InheritedFont
        {
            get
            {
                if (gridControl != null)
                    return gridControl.Font;
                return parentGrid != null ? parentGrid.Font : System.Windows.Forms.Control.DefaultFont;
            }
        }

        internal override bool InheritedReadOnly
        {
            get { return parentGrid != null && parentGrid.ReadOnly; }
        }

        #region Binding

        /// <summary>
        /// SetDataBinding is internal in this stub, so callers can only bind through the DataSource
        /// setter, which always passes an empty data member; Xceed Grid makes SetDataBinding public
        /// and accepts a data source together with a data member.
        /// </summary>
        internal void SetDataBinding(object source, string dataMember)
        {
            if (boundBindingList != null)
                boundBindingList.ListChanged -= BoundList_ListChanged;
            boundBindingList = null;
            dataSource = source;
            IList list = ResolveList(source, dataMember);
            GridControl grid = GridControl;
            if (grid != null)
                grid.BeginInit();
            try
            {
                columns.Clear();
                dataRows.Clear();
                if (list != null)
                {
                    MakeBoundColumns(list);
                    for (int i = 0; i < list.Count; i++)
                        AddBoundRow(list[i], dataRows.Count);
                    boundBindingList = list as IBindingList;
                    if (boundBindingList != null)
                        boundBindingList.ListChanged += BoundList_ListChanged;
                }
            }
            finally
            {
                if (grid != null)
                    grid.EndInit();
            }
        }

        private static IList ResolveList(object source, string dataMember)
        {
            if (source == null)
                return null;
            DataSet dataSet = source as DataSet;
            if (dataSet != null)
            {
                if (string.IsNullOrEmpty(dataMember))
                    return dataSet.Tables.Count > 0 ? dataSet.Tables[0].DefaultView : null;
                return dataSet.Tables[dataMember].DefaultView;
            }
            IListSource listSource = source as IListSource;
            if (listSource != null)
                return listSource.GetList();
            IList list = source as IList;
            if (list != null)
                return list;
            IEnumerable enumerable = source as IEnumerable;
            if (enumerable != null)
            {
                ArrayList copy = new ArrayList();
                foreach (object item in enumerable)
                    copy.Add(item);
                return copy;
            }
            return new ArrayList(new object[] { source });
        }

        private void MakeBoundColumns(IList list)
        {
            ITypedList typed = list as ITypedList;
            PropertyDescriptorCollection properties = null;
            if (typed != null)
                properties = typed.GetItemProperties(null);
            else
            {
                object first = null;
                foreach (object item in list)
                {
                    if (item != null)
                    {
                        first = item;
                        break;
                    }
                }
                if (first is Array)
                {
                    Array array = (Array)first;
                    Type elementType = array.GetType().GetElementType();
                    for (int i = 0; i < array.Length; i++)
                    {
                        Column column = new Column("Column" + i, elementType == typeof(object) && array.GetValue(i) != null ? array.GetValue(i).GetType() : elementType);
                        column.boundIndex = i;
                        columns.Add(column);
                    }
                    return;
                }
                if (first != null)
                    properties = TypeDescriptor.GetProperties(first, new Attribute[] { BrowsableAttribute.Yes });
                else
                {
                    System.Reflection.PropertyInfo indexer = list.GetType().GetProperty("Item", new Type[] { typeof(int) });
                    if (indexer != null && indexer.PropertyType != typeof(object))
                        properties = TypeDescriptor.GetProperties(indexer.PropertyType, new Attribute[] { BrowsableAttribute.Yes });
                }
            }
            if (properties == null)
                return;
            foreach (PropertyDescriptor property in properties)
            {
                Column column = new Column(property.Name, property.PropertyType);
                column.boundProperty = property;
                if (property.IsReadOnly)
                    column.ReadOnly = true;
                columns.Add(column);
            }
        }

        private DataRow AddBoundRow(object item, int index)
        {
            DataRow row = CreateDataRow();
            row.boundItem = item ?? new object();
            row.parentGrid = this;
            row.ReadBack();
            dataRows.Insert(index, row);
            return row;
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            IList list = (IList)sender;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    if (e.NewIndex >= 0 && e.NewIndex < dataRows.Count && e.NewIndex < list.Count)
                    {
                        DataRow row = dataRows[e.NewIndex];
                        row.boundItem = list[e.NewIndex];
                        if (!row.IsBeingEdited)
                            row.ReadBack();
                        Changed();
                    }
                    break;
                case ListChangedType.ItemAdded:
                    if (e.NewIndex >= 0 && e.NewIndex < list.Count)
                        AddBoundRow(list[e.NewIndex], Math.Min(e.NewIndex, dataRows.Count));
                    break;
                case ListChangedType.ItemDeleted:
                    if (e.NewIndex >= 0 && e.NewIndex < dataRows.Count)
                        dataRows.RemoveAt(e.NewIndex);
                    break;
                default:
                    dataRows.Clear();
                    for (int i = 0; i < list.Count; i++)
                        AddBoundRow(list[i], dataRows.Count);
                    break;
            }
        }

        #endregion

        #region Rows, detail grids and groups

        internal DataRow CreateDataRow()
        {
            DataRow template = DataRowTemplate;
            DataRow row = template != null ? (DataRow)template.CloneRow() : new DataRow();
            row.parentGrid = this;
            return row;
        }

        internal void OnDataRowAdded(DataRow row)
        {
            row.parentGrid = this;
            Changed();
            GridControl grid = GridControl;
            if (grid != null)
                grid.OnDataRowAdded(this, row);
        }

        internal void OnDataRowRemoved(DataRow row)
        {
            GridControl grid = GridControl;
            if (grid != null)
                grid.OnDataRowRemoved(this, row);
            row.parentGrid = null;
            Changed();
        }

        internal void OnColumnsChanged()
        {
            Changed();
        }

        internal void OnSortChanged()
        {
            Changed();
        }

        internal void OnHeaderRowsChanged()
        {
            Changed();
        }

        internal void OnDetailGridTemplatesChanged()
        {
            detailGridVersion++;
            Changed();
        }

        internal void OnGroupTemplatesChanged()
        {
            groupsValid = false;
            Changed();
        }

        /// <summary>Makes the detail grids of a row afresh from the templates on the next request.</summary>
        internal void UpdateDetailGrids()
        {
            detailGridVersion++;
            Changed();
        }

        /// <summary>Copies every template for the row and raises InitializingDetailGrid for each copy.</summary>
        internal void BuildDetailGrids(DataRow row, DetailGridList list)
        {
            List<DetailGrid> made = new List<DetailGrid>();
            foreach (DetailGrid detailTemplate in DetailGridTemplates)
                made.Add(detailTemplate.CopyFor(row, this));
            list.SetItems(made);
            GridControl grid = GridControl;
            foreach (DetailGrid detail in made)
            {
                InitializingDetailGridEventArgs e = new InitializingDetailGridEventArgs(detail);
                if (gridControl != null)
                    gridControl.RaiseInitializingDetailGrid(e);
                else
                    (template ?? this).RaiseInitializingDetailGrid(this, e);
            }
        }

        private DetailGrid CopyFor(DataRow row, DetailGrid parent)
        {
            DetailGrid copy = new DetailGrid();
            copy.template = this;
            copy.parentGrid = parent;
            copy.parentDataRow = row;
            CopyLookTo(copy);
            copy.collapsed = collapsed;
            copy.HideSelection = HideSelection;
            copy.sideMargin.Width = sideMargin.Width;
            foreach (Column column in columns)
                copy.columns.Add(column.CloneColumn());
            for (int i = 0; i < columns.DisplayOrder.Count; i++)
                copy.columns.MoveToDisplayIndex(copy.columns[columns.DisplayOrder[i].FieldName], i);
            copy.sortedColumns.Items.Clear();
            foreach (Column column in sortedColumns.Items)
                copy.sortedColumns.Items.Add(copy.columns[column.FieldName]);
            foreach (Row header in headerRows)
                copy.headerRows.Add(header.CloneRow());
            return copy;
        }

        internal void RaiseInitializingDetailGrid(object sender, InitializingDetailGridEventArgs e)
        {
            if (InitializingDetailGrid != null)
                InitializingDetailGrid(sender, e);
        }

        private void RaiseCollapsedChanged()
        {
            EventHandler handler = template != null ? template.CollapsedChanged : CollapsedChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>All data rows in the order the sorted columns give; rows that compare equal keep their order.</summary>
        internal List<DataRow> GetSortedRows()
        {
            List<DataRow> rows = new List<DataRow>(dataRows.Items);
            List<Column> keys = sortedColumns.Items;
            if (keys.Count == 0)
                return rows;
            Dictionary<DataRow, int> position = new Dictionary<DataRow, int>();
            for (int i = 0; i < rows.Count; i++)
                position[rows[i]] = i;
            rows.Sort(delegate (DataRow a, DataRow b)
            {
                foreach (Column key in keys)
                {
                    int result = CompareValues(key, a.Cells[key.FieldName].Value, b.Cells[key.FieldName].Value);
                    if (result != 0)
                        return key.SortDirection == SortDirection.Descending ? -result : result;
                }
                return position[a].CompareTo(position[b]);
            });
            return rows;
        }

        internal static int CompareValues(Column column, object a, object b)
        {
            if (column != null && column.DataComparer != null)
                return column.DataComparer.Compare(a, b);
            bool aEmpty = a == null || a is DBNull;
            bool bEmpty = b == null || b is DBNull;
            if (aEmpty || bEmpty)
                return aEmpty == bEmpty ? 0 : (aEmpty ? -1 : 1);
            try
            {
                return Comparer.Default.Compare(a, b);
            }
            catch (ArgumentException)
            {
                return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
            }
        }

        internal void InvalidateGroups()
        {
            groupsValid = false;
        }

        /// <summary>Splits the sorted rows into groups, one level per group template; groups already shown are kept.</summary>
        internal void EnsureGroups()
        {
            if (groupsValid)
                return;
            groupsValid = true;
            if (groupTemplates.Count == 0)
            {
                groups.Items.Clear();
                return;
            }
            BuildGroupLevel(groups, GetSortedRows(), 0);
        }

        private void BuildGroupLevel(GroupList target, List<DataRow> rows, int level)
        {
            Group groupTemplate = groupTemplates[level];
            Column column = columns[groupTemplate.GroupBy];
            List<object> keys = new List<object>();
            Dictionary<object, List<DataRow>> rowsByKey = new Dictionary<object, List<DataRow>>();
            List<DataRow> nullRows = new List<DataRow>();
            foreach (DataRow row in rows)
            {
                object key = column == null ? null : row.Cells[column.FieldName].Value;
                if (key == null || key is DBNull)
                {
                    nullRows.Add(row);
                    continue;
                }
                List<DataRow> bucket;
                if (!rowsByKey.TryGetValue(key, out bucket))
                {
                    bucket = new List<DataRow>();
                    rowsByKey.Add(key, bucket);
                    keys.Add(key);
                }
                bucket.Add(row);
            }
            keys.Sort(delegate (object a, object b) { return CompareValues(null, a, b); });
            List<Group> previous = new List<Group>(target.Items);
            target.Items.Clear();
            if (nullRows.Count > 0)
                target.Items.Add(GroupFor(previous, groupTemplate, null, nullRows, level));
            foreach (object key in keys)
                target.Items.Add(GroupFor(previous, groupTemplate, key, rowsByKey[key], level));
        }

        private Group GroupFor(List<Group> previous, Group groupTemplate, object key, List<DataRow> rows, int level)
        {
            Group group = previous.Find(delegate (Group g) { return g.GroupTemplate == groupTemplate && object.Equals(g.Key, key); });
            if (group == null)
                group = groupTemplate.CopyFor(key, this);
            group.SetRows(rows);
            if (level + 1 < groupTemplates.Count)
                BuildGroupLevel(group.Groups, rows, level + 1);
            else
                group.Groups.Items.Clear();
            group.NotifyValueRows();
            return group;
        }

        #endregion
    }
}
