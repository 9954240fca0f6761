// Stand-in for Janus.Windows.GridEX.GridEX (Janus.Windows.GridEX.v3.dll): here only the list a MultiColumnCombo drops
// down. It holds the bound rows (DataSource), which property is shown (DisplayMember) and which is the value
// (ValueMember), and the columns RetrieveStructure() makes from the rows' properties.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEX : Control
    {
        private readonly GridEXColumnCollection columns = new GridEXColumnCollection();
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;

        /// <summary>Raised when the rows, members or columns change.</summary>
        internal event EventHandler LayoutChanged;

        public object DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; this.OnLayoutChanged(); }
        }

        public string DisplayMember
        {
            get { return this.displayMember; }
            set { this.displayMember = value ?? string.Empty; this.OnLayoutChanged(); }
        }

        public string ValueMember
        {
            get { return this.valueMember; }
            set { this.valueMember = value ?? string.Empty; this.OnLayoutChanged(); }
        }

        public GridEXColumnCollection Columns
        {
            get { return this.columns; }
        }

        public int RowCount
        {
            get { return this.Rows.Count; }
        }

        public ScrollBars ScrollBars { get; set; }

        public InheritableBoolean ColumnHeaders { get; set; }

        public EditMode EditMode { get; set; }

        /// <summary>Makes one column per property of the rows in DataSource.</summary>
        public void RetrieveStructure()
        {
            this.columns.Clear();
            if (this.dataSource != null)
            {
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(this.dataSource))
                    this.columns.Add(new GridEXColumn(this, property.Name));
            }
            this.OnLayoutChanged();
        }

        /// <summary>The rows of DataSource (empty without one).</summary>
        internal IList Rows
        {
            get
            {
                IList list = this.dataSource != null ? ListBindingHelper.GetList(this.dataSource) as IList : null;
                return list ?? new object[0];
            }
        }

        internal static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
                return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property != null ? property.GetValue(row) : null;
        }

        internal string GetCellText(object row, GridEXColumn column)
        {
            object value = GetMember(row, column.DataMember);
            return value != null ? value.ToString() : string.Empty;
        }

        internal void OnLayoutChanged()
        {
            EventHandler handler = this.LayoutChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
