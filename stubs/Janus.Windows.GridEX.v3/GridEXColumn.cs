// Stand-in for Janus.Windows.GridEX.GridEXColumn and GridEXColumnCollection (Janus.Windows.GridEX.v3.dll): a column of a
// GridEX, bound to one property of the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXColumn
    {
        private readonly GridEX grid;
        private int width = 100;
        private bool visible = true;

        internal GridEXColumn(GridEX grid, string key)
        {
            this.grid = grid;
            this.Key = key;
            this.DataMember = key;
            this.Caption = key;
        }

        /// <summary>Name of the column (the property it shows).</summary>
        internal string Key { get; private set; }

        /// <summary>Property of the row the column shows.</summary>
        internal string DataMember { get; private set; }

        public string Caption { get; set; }

        public int Width
        {
            get { return this.width; }
            set { this.width = Math.Max(0, value); this.grid.OnLayoutChanged(); }
        }

        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.grid.OnLayoutChanged(); }
        }

        /// <summary>Sets Width to fit the widest text of the column (caption included).</summary>
        public void AutoSize()
        {
            int widest = TextRenderer.MeasureText(this.Caption ?? string.Empty, this.grid.Font).Width;
            foreach (object row in this.grid.Rows)
                widest = Math.Max(widest, TextRenderer.MeasureText(this.grid.GetCellText(row, this), this.grid.Font).Width);
            this.Width = widest + 8;
        }
    }

    public class GridEXColumnCollection : IEnumerable
    {
        private readonly List<GridEXColumn> columns = new List<GridEXColumn>();

        internal GridEXColumnCollection()
        {
        }

        public int Count
        {
            get { return this.columns.Count; }
        }

        public GridEXColumn this[int index]
        {
            get { return this.columns[index]; }
        }

        /// <summary>The column with this key, or null.</summary>
        public GridEXColumn this[string key]
        {
            get { return this.columns.Find(delegate(GridEXColumn c) { return c.Key == key; }); }
        }

        public IEnumerator GetEnumerator()
        {
            return this.columns.GetEnumerator();
        }

        internal void Clear()
        {
            this.columns.Clear();
        }

        internal void Add(GridEXColumn column)
        {
            this.columns.Add(column);
        }
    }
}
