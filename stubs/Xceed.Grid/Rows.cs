// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
    /// <summary>A line of a grid: data rows, header rows, text rows and group rows.</summary>
    public class Row : VisualGridElement
    {
        private int height = -1;
        internal Group group;

        internal Row()
        {
            CanBeCurrent = true;
            CanBeSelected = true;
            AutoHeightMode = AutoHeightMode.None;
        }

        /// <summary>The height set on the row; until then the grid sizes the row to its font.</summary>
        public int Height
        {
            get { return height > 0 ? height : Font.Height + 4; }
            set { height = value; Changed(); }
        }

        public int MinHeight { get; set; }

        /// <summary>The largest height the row may take; 0 or less for no limit.</summary>
        public int MaxHeight { get; set; }

        public AutoHeightMode AutoHeightMode { get; set; }

        public bool CanBeCurrent { get; set; }

        public bool CanBeSelected { get; set; }

        internal bool HasOwnHeight { get { return height > 0; } }

        /// <summary>Makes a new row of the same kind; the grid uses it to copy template rows.</summary>
        protected virtual Row CreateInstance()
        {
            return (Row)Activator.CreateInstance(GetType());
        }

        internal Row CloneRow()
        {
            Row copy = CreateInstance();
            CopyLookTo(copy);
            copy.height = height;
            copy.MinHeight = MinHeight;
            copy.MaxHeight = MaxHeight;
            copy.AutoHeightMode = AutoHeightMode;
            copy.CanBeCurrent = CanBeCurrent;
            copy.CanBeSelected = CanBeSelected;
            CopySettingsTo(copy);
            return copy;
        }

        internal virtual void CopySettingsTo(Row copy)
        {
        }

        internal override Color InheritedBackColor { get { return ParentGrid != null ? ParentGrid.BackColor : Color.Empty; } }

        internal virtual void OnCellValueSetting()
        {
        }

        internal virtual void OnCellValueSet(Cell cell)
        {
            Repaint();
        }
    }

    /// <summary>A row made of one cell per column.</summary>
    public class CellRow : Row
    {
        private readonly CellList cells;

        internal CellRow()
        {
            cells = new CellList(this);
        }

        public CellList Cells { get { return cells; } }

        public virtual bool IsBeingEdited { get { return false; } }

        /// <summary>Ends the edit of the row; a data row writes its values back to its source object.</summary>
        public virtual void EndEdit()
        {
            GridControl grid = GridControl;
            if (grid != null && grid.EditedCell != null && grid.EditedCell.ParentRow == this)
                grid.LeaveEdit(true);
        }

        /// <summary>Drops the edit of the row.</summary>
        public virtual void CancelEdit()
        {
            GridControl grid = GridControl;
            if (grid != null && grid.EditedCell != null && grid.EditedCell.ParentRow == this)
                grid.LeaveEdit(false);
        }

        internal virtual Cell CreateCell(Column column)
        {
            return new Cell(this, column);
        }
    }

    /// <summary>The box at the left of a row.</summary>
    public class RowSelector : VisualGridElement
    {
        internal RowSelector(Row row)
        {
            Row = row;
        }

        internal Row Row { get; private set; }

        public override DetailGrid ParentGrid { get { return Row.ParentGrid; } }
    }

    /// <summary>
    /// A row of data. A row made by DataRows.AddNew, or whose value was set, is in edit until
    /// EndEdit; EndEdit writes a bound row's values back to its source object.
    /// </summary>
    public class DataRow : CellRow, ISupportInitialize
    {
        private readonly RowSelector rowSelector;
        private DetailGridList detailGrids;
        private int detailGridsVersion = -1;
        private bool isBeingEdited;
        private bool isNew;
        private object[] savedValues;
        internal object boundItem;

        public DataRow()
        {
            rowSelector = new RowSelector(this);
            ShowPlusMinus = ShowPlusMinus.Always;
            AllowCellNavigation = true;
        }

        public event RowValidationErrorEventHandler ValidationError;
        public event EventHandler EditEnded;

        public RowSelector RowSelector { get { return rowSelector; } }

        public ShowPlusMinus ShowPlusMinus { get; set; }

        public bool FitHeightToEditors { get; set; }

        public bool AllowCellNavigation { get; set; }

        /// <summary>Position of the row in its grid's DataRows.</summary>
        public int Index
        {
            get { return ParentGrid == null ? -1 : ParentGrid.DataRows.IndexOf(this); }
        }

        public bool IsCurrent
        {
            get { GridControl grid = GridControl; return grid != null && grid.CurrentRow == this; }
        }

        public bool IsSelected
        {
            get { GridControl grid = GridControl; return grid != null && grid.SelectedRows.Contains(this); }
            set
            {
                GridControl grid = GridControl;
                if (grid == null)
                    return;
                if (value && !grid.SelectedRows.Contains(this))
                    grid.SelectedRows.Add(this);
                else if (!value)
                    grid.SelectedRows.Remove(this);
            }
        }

        public override bool IsBeingEdited { get { return isBeingEdited; } }

        /// <summary>
        /// One detail grid per template of the row's grid. They are made, and InitializingDetailGrid
        /// is raised for each, when first asked for and again after the templates or UpdateDetailGrids.
        /// </summary>
        public DetailGridList DetailGrids
        {
            get
            {
                DetailGrid grid = ParentGrid;
                if (detailGrids == null)
                    detailGrids = new DetailGridList(null);
                if (grid != null && this != grid.DataRowTemplate && detailGridsVersion != grid.DetailGridVersion)
                {
                    detailGridsVersion = grid.DetailGridVersion;
                    grid.BuildDetailGrids(this, detailGrids);
                }
                return detailGrids;
            }
        }

        internal bool HasDetailGridTemplates
        {
            get { return ParentGrid != null && ParentGrid.DetailGridTemplates.Count > 0; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Takes the row out of its grid.</summary>
        public void Remove()
        {
            if (ParentGrid != null)
                ParentGrid.DataRows.Remove(this);
        }

        /// <summary>Scrolls the grid so the row shows.</summary>
        public void BringIntoView()
        {
            GridControl grid = GridControl;
            if (grid != null)
                grid.BringIntoView(this);
        }

        public override void EndEdit()
        {
            base.EndEdit();
            GridControl grid = GridControl;
            if (grid != null && grid.EditedCell != null && grid.EditedCell.ParentRow == this)
                return; // the edited value was refused and the cell stays in edit
            if (!isBeingEdited)
                return;
            if (boundItem != null)
            {
                try
                {
                    WriteBack();
                }
                catch (Exception ex)
                {
                    RowValidationErrorEventArgs args = new RowValidationErrorEventArgs(ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex);
                    RaiseValidationError(args);
                    if (args.CancelEdit)
                        CancelEdit();
                    return;
                }
            }
            isBeingEdited = false;
            isNew = false;
            savedValues = null;
            Changed();
            RaiseEditEnded();
            RaiseDataRowChanged();
        }

        public override void CancelEdit()
        {
            base.CancelEdit();
            if (!isBeingEdited)
                return;
            bool wasNew = isNew;
            if (savedValues != null && ParentGrid != null)
            {
                ColumnList columns = ParentGrid.Columns;
                for (int i = 0; i < savedValues.Length && i < columns.Count; i++)
                    Cells[i].SetValue(savedValues[i], true);
            }
            isBeingEdited = false;
            isNew = false;
            savedValues = null;
            if (wasNew)
                Remove();
            else
                Changed();
        }

        /// <summary>Puts the row into edit, keeping its values for CancelEdit.</summary>
        internal void BeginEdit(bool asNew)
        {
            if (isBeingEdited)
                return;
            isBeingEdited = true;
            isNew = asNew;
            int count = Cells.Count;
            savedValues = new object[count];
            for (int i = 0; i < count; i++)
                savedValues[i] = Cells[i].Value;
        }

        internal override void OnCellValueSetting()
        {
            if (ParentGrid != null && this != ParentGrid.DataRowTemplate)
                BeginEdit(false);
        }

        internal override void OnCellValueSet(Cell cell)
        {
            Changed();
            RaiseDataRowChanged();
        }

        private void RaiseDataRowChanged()
        {
            GridControl grid = GridControl;
            if (grid != null && this != ParentGrid.DataRowTemplate)
                grid.OnDataRowChanged(ParentGrid);
        }

        internal override Cell CreateCell(Column column)
        {
            return new DataCell(this, column);
        }

        /// <summary>Loads the row's values from its bound object.</summary>
        internal void ReadBack()
        {
            if (boundItem == null || ParentGrid == null)
                return;
            foreach (Column column in ParentGrid.Columns)
            {
                Cell cell = Cells[column.FieldName];
                if (column.boundProperty != null)
                {
                    PropertyDescriptor property = BoundProperty(column);
                    cell.SetValue(property == null ? null : property.GetValue(boundItem), true);
                }
                else if (column.boundIndex >= 0)
                {
                    Array array = boundItem as Array;
                    cell.SetValue(array != null && column.boundIndex < array.Length ? array.GetValue(column.boundIndex) : null, true);
                }
            }
        }

        /// <summary>
        /// The column's property on the row's own object: a list may hold objects of different
        /// classes, and a class with no property of the column's name has none (null).
        /// </summary>
        private PropertyDescriptor BoundProperty(Column column)
        {
            if (column.boundProperty == null || column.boundProperty.ComponentType.IsInstanceOfType(boundItem))
                return column.boundProperty;
            return TypeDescriptor.GetProperties(boundItem)[column.boundProperty.Name];
        }

        private void WriteBack()
        {
            if (ParentGrid == null)
                return;
            ColumnList columns = ParentGrid.Columns;
            for (int i = 0; i < columns.Count; i++)
            {
                Column column = columns[i];
                object value = Cells[i].Value;
                if (savedValues != null && i < savedValues.Length && object.Equals(savedValues[i], value))
                    continue;
                PropertyDescriptor property = BoundProperty(column);
                if (property != null && !property.IsReadOnly)
                    property.SetValue(boundItem, value);
                else if (column.boundIndex >= 0 && boundItem is Array && column.boundIndex < ((Array)boundItem).Length)
                    ((Array)boundItem).SetValue(value, column.boundIndex);
            }
        }

        internal override void CopySettingsTo(Row copy)
        {
            DataRow row = (DataRow)copy;
            row.ShowPlusMinus = ShowPlusMinus;
            row.FitHeightToEditors = FitHeightToEditors;
            row.AllowCellNavigation = AllowCellNavigation;
        }

        internal void ResetDetailGrids()
        {
            detailGridsVersion = -1;
        }

        internal bool DetailGridsBuilt
        {
            get { return detailGrids != null && ParentGrid != null && detailGridsVersion == ParentGrid.DetailGridVersion; }
        }

        internal void RaiseValidationError(RowValidationErrorEventArgs e)
        {
            if (ValidationError != null)
                ValidationError(this, e);
            DataRow template = TemplateRow;
            if (template != null && template.ValidationError != null)
                template.ValidationError(this, e);
        }

        internal void RaiseEditEnded()
        {
            if (EditEnded != null)
                EditEnded(this, EventArgs.Empty);
            DataRow template = TemplateRow;
            if (template != null && template.EditEnded != null)
                template.EditEnded(this, EventArgs.Empty);
        }

        internal void RaiseRowKeyDown(KeyEventArgs e)
        {
            RaiseKeyDown(this, e);
            DataRow template = TemplateRow;
            if (template != null)
                template.RaiseKeyDown(this, e);
        }

        internal void RaiseRowKeyUp(KeyEventArgs e)
        {
            RaiseKeyUp(this, e);
            DataRow template = TemplateRow;
            if (template != null)
                template.RaiseKeyUp(this, e);
        }

        private DataRow TemplateRow
        {
            get
            {
                if (ParentGrid == null || ParentGrid.DataRowTemplate == this)
                    return null;
                return ParentGrid.DataRowTemplate;
            }
        }
    }

    /// <summary>A row of values that are not data, such as a summary in a group's header.</summary>
    public class ValueRow : CellRow
    {
        public ValueRow()
        {
        }

        public ValueRow(RowSelector rowSelector)
        {
        }

        /// <summary>Makes a row with the settings of the template row.</summary>
        protected ValueRow(ValueRow template)
        {
            template.CopyLookTo(this);
            VisibleWhenCollapsed = template.VisibleWhenCollapsed;
        }

        /// <summary>Whether the row still shows while its group is collapsed.</summary>
        public bool VisibleWhenCollapsed { get; set; }

        /// <summary>The group whose header holds the row; null outside a group.</summary>
        public Group ParentGroup { get { return group; } }

        /// <summary>Called after the data rows beside the row changed, so it can recompute its values.</summary>
        protected virtual void OnSiblingDataRowsChanged(EventArgs e)
        {
        }

        internal void NotifySiblingDataRowsChanged()
        {
            OnSiblingDataRowsChanged(EventArgs.Empty);
        }

        internal override void CopySettingsTo(Row copy)
        {
            ((ValueRow)copy).VisibleWhenCollapsed = VisibleWhenCollapsed;
        }
    }

    /// <summary>
    /// A header row to type a new row in. EndEdit adds a data row with the typed values to the grid
    /// (and, when the grid shows a list, a new item holding them to the list) and empties the
    /// insertion row.
    /// </summary>
    public class InsertionRow : CellRow
    {
        private bool isBeingEdited;

        public InsertionRow()
        {
        }

        public override bool IsBeingEdited { get { return isBeingEdited; } }

        public override void EndEdit()
        {
            base.EndEdit();
            GridControl grid = GridControl;
            if (!isBeingEdited || (grid != null && grid.EditedCell != null && grid.EditedCell.ParentRow == this))
                return;
            isBeingEdited = false;
            DetailGrid owner = ParentGrid;
            if (owner == null)
                return;
            DataRow added = owner.DataRows.AddNew();
            added.boundItem = NewItem(owner.DataSource as IList);
            for (int i = 0; i < Cells.Count; i++)
            {
                added.Cells[i].Value = Cells[i].Value;
                Cells[i].SetValue(null, true);
            }
            added.EndEdit();
        }

        /// <summary>
        /// A new item of the list's item type (its typed indexer's, else its first item's), added
        /// to the list; made by the item type's constructor with the fewest parameters, given
        /// their default values. Null when the grid shows no such list.
        /// </summary>
        private static object NewItem(IList list)
        {
            if (list == null || list is IBindingList || list.IsReadOnly || list.IsFixedSize)
                return null;
            System.Reflection.PropertyInfo indexer = list.GetType().GetProperty("Item", new Type[] { typeof(int) });
            Type type = indexer != null && indexer.PropertyType != typeof(object) ? indexer.PropertyType : list.Count > 0 && list[0] != null ? list[0].GetType() : null;
            System.Reflection.ConstructorInfo constructor = null;
            foreach (System.Reflection.ConstructorInfo candidate in type != null && !type.IsAbstract ? type.GetConstructors() : new System.Reflection.ConstructorInfo[0])
            {
                if (constructor == null || candidate.GetParameters().Length < constructor.GetParameters().Length)
                    constructor = candidate;
            }
            if (constructor == null)
                return null;
            System.Reflection.ParameterInfo[] parameters = constructor.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                arguments[i] = parameters[i].ParameterType.IsValueType ? Activator.CreateInstance(parameters[i].ParameterType) : null;
            object item = constructor.Invoke(arguments);
            list.Add(item);
            return item;
        }

        public override void CancelEdit()
        {
            base.CancelEdit();
            isBeingEdited = false;
            for (int i = 0; i < Cells.Count; i++)
                Cells[i].SetValue(null, true);
            Repaint();
        }

        internal override void OnCellValueSetting()
        {
            isBeingEdited = true;
        }

        internal override Cell CreateCell(Column column)
        {
            return new DataCell(this, column);
        }
    }

    /// <summary>The header row showing the column titles; clicking a title sorts by that column.</summary>
    public class ColumnManagerRow : CellRow, ISupportInitialize
    {
        public ColumnManagerRow()
        {
            AllowColumnResize = true;
            AllowColumnReorder = true;
            AllowSort = true;
            Trimming = StringTrimming.EllipsisCharacter;
        }

        public bool AllowColumnResize { get; set; }

        public bool AllowColumnReorder { get; set; }

        public bool AllowSort { get; set; }

        public StringTrimming Trimming { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The height the column titles need in the given mode.</summary>
        public virtual int GetFittedHeight(AutoHeightMode mode)
        {
            int fitted = Font.Height + 4;
            if (ParentGrid != null)
            {
                foreach (Column column in ParentGrid.Columns)
                {
                    if (column.Visible)
                        fitted = Math.Max(fitted, TitleHeight(column, mode));
                }
            }
            return fitted;
        }

        internal int TitleHeight(Column column, AutoHeightMode mode)
        {
            bool wrap = mode == AutoHeightMode.AllContent || mode == AutoHeightMode.WrapExpandHeight || mode == AutoHeightMode.WordWrap
                || mode == AutoHeightMode.WordWrapScrollbar || mode == AutoHeightMode.BestFit;
            if (!wrap)
                return Font.Height + 4;
            Size size = TextRenderer.MeasureText(column.Title, Font, new Size(Math.Max(1, column.Width - 4), int.MaxValue), TextFormatFlags.WordBreak);
            return size.Height + 4;
        }

        public override StringFormat GetStringFormatToPaint()
        {
            StringFormat format = base.GetStringFormatToPaint();
            format.Trimming = Trimming;
            if (AutoHeightMode != AutoHeightMode.None && AutoHeightMode != AutoHeightMode.Minimum)
                format.FormatFlags &= ~StringFormatFlags.NoWrap;
            return format;
        }

        internal override Color InheritedBackColor { get { return SystemColors.Control; } }

        internal override Cell CreateCell(Column column)
        {
            return new ColumnManagerCell(this, column);
        }

        internal override void CopySettingsTo(Row copy)
        {
            ColumnManagerRow row = (ColumnManagerRow)copy;
            row.AllowColumnResize = AllowColumnResize;
            row.AllowColumnReorder = AllowColumnReorder;
            row.AllowSort = AllowSort;
            row.Trimming = Trimming;
        }
    }

    /// <summary>A header row showing a line of text across the grid.</summary>
    public class TextRow : Row
    {
        public TextRow(string text)
        {
            Text = text;
        }

        internal string Text { get; private set; }

        protected override Row CreateInstance()
        {
            return new TextRow(Text);
        }
    }

    /// <summary>The header row of a group, showing TitleFormat with its %VARIABLES% filled in.</summary>
    public class GroupManagerRow : Row
    {
        public GroupManagerRow()
        {
            TitleFormat = "%GROUPTITLE%: %GROUPKEY%";
        }

        /// <summary>The title; %GROUPKEY% stands for the group's value and %GROUPTITLE% for the grouped column's title.</summary>
        public string TitleFormat { get; set; }

        /// <summary>The text a %VARIABLE% of TitleFormat stands for.</summary>
        protected virtual string GetVariableText(string variableName)
        {
            if (group == null)
                return string.Empty;
            switch (variableName)
            {
                case "GROUPKEY":
                    return group.Title;
                case "GROUPTITLE":
                    return group.GroupByRowTitle;
                default:
                    return string.Empty;
            }
        }

        internal string GetTitleText()
        {
            string format = TitleFormat ?? string.Empty;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            int i = 0;
            while (i < format.Length)
            {
                int start = format.IndexOf('%', i);
                int end = start < 0 ? -1 : format.IndexOf('%', start + 1);
                if (end < 0)
                {
                    text.Append(format.Substring(i));
                    break;
                }
                text.Append(format, i, start - i);
                text.Append(GetVariableText(format.Substring(start + 1, end - start - 1)));
                i = end + 1;
            }
            return text.ToString();
        }

        internal override Color InheritedBackColor { get { return SystemColors.ControlLight; } }

        internal override void CopySettingsTo(Row copy)
        {
            ((GroupManagerRow)copy).TitleFormat = TitleFormat;
        }
    }

    /// <summary>The header row above the columns where grouping is shown.</summary>
    public class GroupByRow : Row
    {
        public GroupByRow()
        {
        }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        internal override Color InheritedBackColor { get { return SystemColors.ControlDark; } }
    }

    /// <summary>The column of row selectors at the left of the grid.</summary>
    public class RowSelectorPane
    {
        private readonly GridControl grid;
        private bool visible = true;
        private Color backColor = SystemColors.Control;

        internal RowSelectorPane(GridControl grid)
        {
            this.grid = grid;
            CurrentImageIndex = -1;
            DefaultImageIndex = -1;
            EditImageIndex = -1;
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; grid.OnModelChanged(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; grid.Invalidate(); }
        }

        public bool AllowRowResize { get; set; }

        /// <summary>Images for the selector of the current, an idle and an edited row; none draws a plain marker.</summary>
        public ImageList ImageList { get; set; }

        public int CurrentImageIndex { get; set; }

        public int DefaultImageIndex { get; set; }

        public int EditImageIndex { get; set; }

        internal int Width { get { return visible ? 16 : 0; } }
    }
}
