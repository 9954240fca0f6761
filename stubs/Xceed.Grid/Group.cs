// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections.Generic;
using System.Globalization;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
    /// <summary>Base of groups; Title is the value the group's rows share.</summary>
    public class GroupBase : GridElement
    {
        internal GroupBase()
        {
        }

        public string Title { get; internal set; }
    }

    /// <summary>
    /// A group of rows. A Group added to a grid's GroupTemplates names the column to group by; the
    /// grid then makes one group (a copy of the template) per value of that column.
    /// </summary>
    public class Group : GroupBase
    {
        private readonly RowList headerRows;
        private readonly GroupList groups = new GroupList(null);
        private List<DataRow> rows = new List<DataRow>();
        private bool collapsed;
        private DetailGrid ownerGrid;

        public Group(string groupBy)
        {
            GroupBy = groupBy;
            Title = groupBy;
            headerRows = new RowList(null, this);
            headerRows.Add(new GroupManagerRow());
        }

        public RowList HeaderRows { get { return headerRows; } }

        /// <summary>The subgroups, when the grid groups by more than one column.</summary>
        public GroupList Groups { get { return groups; } }

        /// <summary>The title of the column the group groups by.</summary>
        public string GroupByRowTitle
        {
            get
            {
                Column column = ownerGrid == null ? null : ownerGrid.Columns[GroupBy];
                return column == null ? GroupBy : column.Title;
            }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set { collapsed = value; Changed(); }
        }

        public void Collapse()
        {
            Collapsed = true;
        }

        public void Expand()
        {
            Collapsed = false;
        }

        public override DetailGrid ParentGrid { get { return ownerGrid; } }

        /// <summary>The data rows of the group, with those of its subgroups, in the order the grid shows them.</summary>
        public ReadOnlyDataRowList GetSortedDataRows(bool recursive)
        {
            return new ReadOnlyDataRowList(new List<DataRow>(rows));
        }

        internal string GroupBy { get; private set; }

        internal object Key { get; private set; }

        internal Group GroupTemplate { get; private set; }

        internal DetailGrid OwnerGrid { get { return ownerGrid; } }

        internal List<DataRow> Rows { get { return rows; } }

        internal void AttachTemplate(DetailGrid grid)
        {
            ownerGrid = grid;
            headerRows.SetOwner(grid);
        }

        internal Group CopyFor(object key, DetailGrid grid)
        {
            Group copy = new Group(GroupBy);
            copy.headerRows.Clear();
            copy.ownerGrid = grid;
            copy.GroupTemplate = this;
            copy.Key = key;
            copy.Title = key == null ? string.Empty : Convert.ToString(key, CultureInfo.CurrentCulture);
            CopyLookTo(copy);
            copy.collapsed = collapsed;
            foreach (Row header in headerRows)
                copy.headerRows.Add(header.CloneRow());
            return copy;
        }

        internal void SetRows(List<DataRow> groupRows)
        {
            rows = groupRows;
        }

        internal void NotifyValueRows()
        {
            foreach (Row header in headerRows)
            {
                ValueRow valueRow = header as ValueRow;
                if (valueRow != null)
                    valueRow.NotifySiblingDataRowsChanged();
            }
        }
    }
}
