// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
    /// <summary>Layout, drawing, mouse and keyboard, and in-place editing of the grid.</summary>
    public partial class GridControl
    {
        internal enum LineKind
        {
            ColumnHeader,
            Text,
            GroupBy,
            GroupHeader,
            Cells,
            Data
        }

        /// <summary>One drawn line: a row of the master grid, of a detail grid or of a group.</summary>
        internal sealed class Line
        {
            internal LineKind Kind;
            internal Row Row;
            internal DetailGrid Grid;
            internal Group Group;
            internal int Indent;
            internal int Y;
            internal int Height;
            internal bool Fixed;
        }

        private const int ExpandBoxWidth = 14;
        private const int GroupIndent = 12;

        private List<Line> fixedLines = new List<Line>();
        private List<Line> lines = new List<Line>();
        private Dictionary<Row, Line> lineOfRow = new Dictionary<Row, Line>();
        private bool layoutDirty = true;
        private int contentWidth;

        private Cell editedCell;
        private ICellEditor editor;
        private Control editorControl;
        private bool editorAdded;
        private bool leavingEdit;
        private GridTextBox defaultTextEditor;
        private GridDateTimePicker defaultDateEditor;

        private Column resizingColumn;
        private int resizeStartX;
        private int resizeStartWidth;

        internal Cell EditedCell { get { return editedCell; } }

        private int FixedHeight
        {
            get
            {
                int height = 0;
                foreach (Line line in fixedLines)
                    height += line.Height;
                return height;
            }
        }

        private int ViewWidth { get { return ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0); } }

        private int ViewHeight { get { return ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0); } }

        #region Layout

        internal void EnsureLayout()
        {
            if (!layoutDirty)
                return;
            layoutDirty = false;
            List<Line> newFixed = new List<Line>();
            List<Line> newLines = new List<Line>();
            BuildLines(newFixed, newLines);
            fixedLines = newFixed;
            lines = newLines;
            lineOfRow = new Dictionary<Row, Line>();
            int y = 0;
            foreach (Line line in fixedLines)
            {
                line.Y = y;
                y += line.Height;
                if (line.Row != null)
                    lineOfRow[line.Row] = line;
            }
            y = 0;
            contentWidth = 0;
            foreach (Line line in lines)
            {
                line.Y = y;
                y += line.Height;
                if (line.Row != null)
                    lineOfRow[line.Row] = line;
            }
            foreach (Line line in fixedLines)
                contentWidth = Math.Max(contentWidth, LineWidth(line));
            foreach (Line line in lines)
                contentWidth = Math.Max(contentWidth, LineWidth(line));
            UpdateScrollBars(y);
        }

        /// <summary>The fixed header lines and the scrolled lines, in drawing order.</summary>
        internal void BuildLines(List<Line> fixedTarget, List<Line> target)
        {
            foreach (Row row in fixedHeaderRows)
                AddHeaderLine(fixedTarget, row, master, 0, true);
            foreach (Row row in master.HeaderRows)
                AddHeaderLine(target, row, master, 0, false);
            if (master.GroupTemplates.Count > 0)
            {
                foreach (Group group in master.Groups)
                    AddGroupLines(target, group, 0);
            }
            else
            {
                foreach (DataRow row in master.GetSortedRows())
                    AddDataLines(target, row, master, 0);
            }
        }

        private void AddHeaderLine(List<Line> target, Row row, DetailGrid grid, int indent, bool isFixed)
        {
            if (!row.Visible)
                return;
            LineKind kind;
            if (row is ColumnManagerRow)
                kind = LineKind.ColumnHeader;
            else if (row is TextRow)
                kind = LineKind.Text;
            else if (row is GroupByRow)
                kind = LineKind.GroupBy;
            else if (row is CellRow)
                kind = LineKind.Cells;
            else
                return;
            target.Add(new Line { Kind = kind, Row = row, Grid = grid, Indent = indent, Height = RowHeight(row), Fixed = isFixed });
        }

        private void AddGroupLines(List<Line> target, Group group, int depth)
        {
            if (!group.Visible)
                return;
            foreach (Row header in group.HeaderRows)
            {
                if (!header.Visible)
                    continue;
                if (header is GroupManagerRow)
                    target.Add(new Line { Kind = LineKind.GroupHeader, Row = header, Grid = master, Group = group, Indent = depth * GroupIndent, Height = RowHeight(header) });
                else if (!group.Collapsed || (header is ValueRow && ((ValueRow)header).VisibleWhenCollapsed))
                    AddHeaderLine(target, header, master, 0, false);
            }
            if (group.Collapsed)
                return;
            if (group.Groups.Count > 0)
            {
                foreach (Group subgroup in group.Groups)
                    AddGroupLines(target, subgroup, depth + 1);
            }
            else
            {
                foreach (DataRow row in group.Rows)
                    AddDataLines(target, row, master, 0);
            }
        }

        private void AddDataLines(List<Line> target, DataRow row, DetailGrid grid, int indent)
        {
            if (!row.Visible)
                return;
            target.Add(new Line { Kind = LineKind.Data, Row = row, Grid = grid, Indent = indent, Height = RowHeight(row) });
            if (!row.HasDetailGridTemplates)
                return;
            foreach (DetailGrid detail in row.DetailGrids)
            {
                if (!detail.Visible || detail.Collapsed)
                    continue;
                int detailIndent = indent + ExpandWidth(grid) + detail.SideMargin.Width;
                foreach (Row header in detail.HeaderRows)
                    AddHeaderLine(target, header, detail, detailIndent, false);
                foreach (DataRow detailRow in detail.GetSortedRows())
                    AddDataLines(target, detailRow, detail, detailIndent);
            }
        }

        private static int ExpandWidth(DetailGrid grid)
        {
            return grid.DetailGridTemplates.Count > 0 ? ExpandBoxWidth : 0;
        }

        /// <summary>The x where the first column of a grid starts, before horizontal scrolling.</summary>
        private int ColumnsLeft(DetailGrid grid, int indent)
        {
            return rowSelectorPane.Width + indent + ExpandWidth(grid) - hScroll.Value;
        }

        private int LineWidth(Line line)
        {
            int width = rowSelectorPane.Width + line.Indent + ExpandWidth(line.Grid);
            foreach (Column column in line.Grid.Columns.DisplayOrder)
            {
                if (column.Visible)
                    width += column.Width;
            }
            return width;
        }

        internal static int RowHeight(Row row)
        {
            int height;
            ColumnManagerRow header = row as ColumnManagerRow;
            if (header != null)
                height = header.GetFittedHeight(header.AutoHeightMode);
            else if (row is CellRow && WrapsContent(row.AutoHeightMode) && !row.HasOwnHeight)
                height = ContentHeight((CellRow)row);
            else
                height = row.Height;
            if (row.MinHeight > 0)
                height = Math.Max(height, row.MinHeight);
            if (row.MaxHeight > 0)
                height = Math.Min(height, row.MaxHeight);
            return Math.Max(height, 4);
        }

        private static bool WrapsContent(AutoHeightMode mode)
        {
            return mode == AutoHeightMode.AllContent || mode == AutoHeightMode.WrapExpandHeight || mode == AutoHeightMode.WordWrap
                || mode == AutoHeightMode.WordWrapScrollbar || mode == AutoHeightMode.BestFit;
        }

        private static int ContentHeight(CellRow row)
        {
            int height = row.Font.Height + 4;
            foreach (Cell cell in row.Cells)
            {
                if (!cell.ParentColumn.Visible)
                    continue;
                int fitted = -1;
                ICellViewer viewer = cell.CellViewer;
                if (viewer != null)
                {
                    try
                    {
                        fitted = viewer.GetFittedHeight(cell, row.AutoHeightMode);
                    }
                    catch (Exception)
                    {
                        fitted = -1;
                    }
                }
                if (fitted <= 0)
                {
                    Size size = TextRenderer.MeasureText(cell.GetDisplayText(), cell.Font, new Size(Math.Max(1, cell.ParentColumn.Width - 4), int.MaxValue), TextFormatFlags.WordBreak);
                    fitted = size.Height + 4;
                }
                height = Math.Max(height, fitted);
            }
            return height;
        }

        private void UpdateScrollBars(int contentHeight)
        {
            bool needV = contentHeight > ClientSize.Height - FixedHeight;
            bool needH = contentWidth > ClientSize.Width - (needV ? vScroll.Width : 0);
            if (needH && !needV)
                needV = contentHeight > ClientSize.Height - FixedHeight - hScroll.Height;
            vScroll.Visible = needV;
            hScroll.Visible = needH;
            int view = Math.Max(1, ViewHeight - FixedHeight);
            vScroll.Maximum = Math.Max(0, contentHeight - 1);
            vScroll.LargeChange = view;
            vScroll.SmallChange = 17;
            if (!needV)
                vScroll.Value = 0;
            else if (vScroll.Value > Math.Max(0, contentHeight - view))
                vScroll.Value = Math.Max(0, contentHeight - view);
            int viewWidth = Math.Max(1, ViewWidth);
            hScroll.Maximum = Math.Max(0, contentWidth - 1);
            hScroll.LargeChange = viewWidth;
            hScroll.SmallChange = 20;
            if (!needH)
                hScroll.Value = 0;
            else if (hScroll.Value > Math.Max(0, contentWidth - viewWidth))
                hScroll.Value = Math.Max(0, contentWidth - viewWidth);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            layoutDirty = true;
            Invalidate();
        }

        #endregion

        #region Drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            EnsureLayout();
            Graphics g = e.Graphics;
            Rectangle view = new Rectangle(0, 0, ViewWidth, ViewHeight);
            using (SolidBrush background = new SolidBrush(BackColor))
                g.FillRectangle(background, view);
            int fixedHeight = FixedHeight;
            g.SetClip(view);
            foreach (Line line in fixedLines)
                DrawLine(g, line, line.Y, view.Width, false);
            g.SetClip(new Rectangle(0, fixedHeight, view.Width, Math.Max(0, view.Height - fixedHeight)));
            int top = vScroll.Value;
            foreach (Line line in lines)
            {
                if (line.Y + line.Height < top)
                    continue;
                int y = fixedHeight + line.Y - top;
                if (y > view.Height)
                    break;
                DrawLine(g, line, y, view.Width, false);
            }
            g.ResetClip();
        }

        internal void DrawLine(Graphics g, Line line, int y, int width, bool printing)
        {
            int left = printing ? line.Indent + ExpandWidth(line.Grid) : ColumnsLeft(line.Grid, line.Indent);
            switch (line.Kind)
            {
                case LineKind.ColumnHeader:
                    DrawColumnHeader(g, (ColumnManagerRow)line.Row, line.Grid, left, y, line.Height);
                    break;
                case LineKind.Text:
                    DrawTextLine(g, line.Row, ((TextRow)line.Row).Text, left, y, width - left, line.Height);
                    break;
                case LineKind.GroupBy:
                    DrawTextLine(g, line.Row, string.Empty, 0, y, width, line.Height);
                    break;
                case LineKind.GroupHeader:
                    {
                        int x = (printing ? 0 : rowSelectorPane.Width - hScroll.Value) + line.Indent;
                        DrawTextLine(g, line.Row, ((GroupManagerRow)line.Row).GetTitleText(), x + ExpandBoxWidth, y, width - x - ExpandBoxWidth, line.Height);
                        using (SolidBrush back = new SolidBrush(PaintColor(line.Row.BackColor, SystemColors.ControlLight)))
                            g.FillRectangle(back, x, y, ExpandBoxWidth, line.Height);
                        if (!printing)
                            DrawExpandBox(g, x, y, line.Height, line.Group.Collapsed);
                    }
                    break;
                default:
                    if (!printing)
                        DrawRowSelector(g, line, y);
                    DrawCells(g, (CellRow)line.Row, line.Grid, left, y, line.Height, printing);
                    break;
            }
        }

        private void DrawColumnHeader(Graphics g, ColumnManagerRow row, DetailGrid grid, int x, int y, int height)
        {
            Color back = PaintColor(row.BackColor, SystemColors.Control);
            using (SolidBrush backBrush = new SolidBrush(back))
            using (SolidBrush foreBrush = new SolidBrush(PaintColor(row.ForeColor, SystemColors.ControlText)))
            using (StringFormat format = row.GetStringFormatToPaint())
            {
                foreach (Column column in grid.Columns.DisplayOrder)
                {
                    if (!column.Visible)
                        continue;
                    Rectangle cell = new Rectangle(x, y, column.Width, height);
                    g.FillRectangle(backBrush, cell);
                    ControlPaint.DrawBorder3D(g, cell, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                    Rectangle text = new Rectangle(cell.X + 2, cell.Y + 1, Math.Max(0, cell.Width - (column.SortDirection == SortDirection.None ? 4 : 14)), cell.Height - 2);
                    g.DrawString(column.Title, row.Font, foreBrush, text, format);
                    if (column.SortDirection != SortDirection.None)
                        DrawSortGlyph(g, cell, column.SortDirection);
                    x += column.Width;
                }
            }
        }

        private static void DrawSortGlyph(Graphics g, Rectangle cell, SortDirection direction)
        {
            int cx = cell.Right - 8;
            int cy = cell.Top + cell.Height / 2;
            Point[] triangle = direction == SortDirection.Ascending
                ? new Point[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                : new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            g.FillPolygon(Brushes.Gray, triangle);
        }

        private void DrawTextLine(Graphics g, Row row, string text, int x, int y, int width, int height)
        {
            Rectangle rect = new Rectangle(x, y, Math.Max(0, width), height);
            using (SolidBrush back = new SolidBrush(PaintColor(row.BackColor, SystemColors.Control)))
                g.FillRectangle(back, rect);
            using (SolidBrush fore = new SolidBrush(PaintColor(row.ForeColor, SystemColors.ControlText)))
            using (StringFormat format = row.GetStringFormatToPaint())
                g.DrawString(text, row.Font, fore, new Rectangle(x + 2, y, Math.Max(0, width - 4), height), format);
            g.DrawLine(gridLinePen, x, y + height - 1, x + width, y + height - 1);
        }

        private void DrawRowSelector(Graphics g, Line line, int y)
        {
            int x = line.Indent - hScroll.Value;
            if (rowSelectorPane.Visible)
            {
                Rectangle pane = new Rectangle(x, y, rowSelectorPane.Width, line.Height);
                using (SolidBrush back = new SolidBrush(rowSelectorPane.BackColor))
                    g.FillRectangle(back, pane);
                DataRow dataRow = line.Row as DataRow;
                if (dataRow != null && dataRow.RowSelector.BackgroundImage != null)
                    g.DrawImage(dataRow.RowSelector.BackgroundImage, pane);
                CellRow cellRow = line.Row as CellRow;
                if (cellRow != null && cellRow.IsBeingEdited)
                    g.DrawString("*", Font, Brushes.Black, pane.X + 3, pane.Y);
                else if (line.Row == currentRow)
                {
                    int cy = pane.Y + pane.Height / 2;
                    g.FillPolygon(Brushes.Black, new Point[] { new Point(pane.X + 5, cy - 4), new Point(pane.X + 9, cy), new Point(pane.X + 5, cy + 4) });
                }
                ControlPaint.DrawBorder3D(g, pane, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
            }
            DataRow row = line.Row as DataRow;
            if (row != null && row.HasDetailGridTemplates && row.ShowPlusMinus == ShowPlusMinus.Always && row.DetailGrids.Count > 0)
            {
                bool collapsed = true;
                foreach (DetailGrid detail in row.DetailGrids)
                {
                    if (!detail.Collapsed)
                        collapsed = false;
                }
                DrawExpandBox(g, x + rowSelectorPane.Width, y, line.Height, collapsed);
            }
        }

        private static void DrawExpandBox(Graphics g, int x, int y, int height, bool collapsed)
        {
            Rectangle box = new Rectangle(x + 2, y + height / 2 - 4, 8, 8);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box);
            g.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
            if (collapsed)
                g.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
        }

        private void DrawCells(Graphics g, CellRow row, DetailGrid grid, int x, int y, int height, bool printing)
        {
            bool selected = !printing && selectedRows.Contains(row) && !(HideSelection && !ContainsFocus);
            foreach (Column column in grid.Columns.DisplayOrder)
            {
                if (!column.Visible)
                    continue;
                Cell cell = row.Cells[column.FieldName];
                Rectangle rect = new Rectangle(x, y, column.Width, height);
                if (cell != editedCell || printing)
                    PaintCell(g, cell, rect, selected ? SelectionBackColor : Color.Empty);
                if (!printing && cell == currentCell && Focused)
                    ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rect, -1, -1));
                x += column.Width;
            }
        }

        /// <summary>Draws one cell: its background, then its viewer's drawing or its value as text, then its border.</summary>
        internal void PaintCell(Graphics g, Cell cell, Rectangle rect, Color selectionColor)
        {
            Color back = selectionColor.IsEmpty ? PaintColor(cell.BackColor, GridLineBackColor.IsEmpty ? Color.White : GridLineBackColor) : selectionColor;
            using (SolidBrush backBrush = new SolidBrush(back))
                g.FillRectangle(backBrush, rect);
            if (cell.BackgroundImage != null)
                g.DrawImage(cell.BackgroundImage, rect);
            bool painted = false;
            ICellViewer viewer = cell.CellViewer;
            if (viewer != null && rect.Width > 0 && rect.Height > 0)
            {
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                try
                {
                    g.TranslateTransform(rect.X, rect.Y);
                    g.IntersectClip(new Rectangle(0, 0, rect.Width, rect.Height));
                    painted = viewer.PaintCellValue(new GridPaintEventArgs(g, new Rectangle(2, 1, rect.Width - 4, rect.Height - 2), new Rectangle(0, 0, rect.Width, rect.Height)), cell);
                }
                catch (Exception)
                {
                    painted = false;
                }
                finally
                {
                    g.Restore(state);
                }
            }
            if (!painted)
            {
                using (SolidBrush fore = new SolidBrush(PaintColor(cell.ForeColor, SystemColors.WindowText)))
                using (StringFormat format = cell.GetStringFormatToPaint())
                {
                    if (cell.ParentColumn.DataType == typeof(bool) && cell.Value is bool)
                        ControlPaint.DrawCheckBox(g, new Rectangle(rect.X + 3, rect.Y + rect.Height / 2 - 6, 12, 12), (bool)cell.Value ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                    else
                        g.DrawString(cell.GetDisplayText(), cell.Font, fore, new Rectangle(rect.X + 2, rect.Y + 1, Math.Max(0, rect.Width - 4), Math.Max(0, rect.Height - 2)), format);
                }
            }
            g.DrawLine(gridLinePen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            g.DrawLine(gridLinePen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
        }

        private static Color PaintColor(Color color, Color fallback)
        {
            return color.IsEmpty || color.A == 0 ? fallback : color;
        }

        #endregion

        #region Hit testing

        private Line LineAt(int y, out int lineTop)
        {
            EnsureLayout();
            int fixedHeight = FixedHeight;
            foreach (Line line in fixedLines)
            {
                if (y >= line.Y && y < line.Y + line.Height)
                {
                    lineTop = line.Y;
                    return line;
                }
            }
            int contentY = y - fixedHeight + vScroll.Value;
            if (y >= fixedHeight)
            {
                foreach (Line line in lines)
                {
                    if (contentY >= line.Y && contentY < line.Y + line.Height)
                    {
                        lineTop = fixedHeight + line.Y - vScroll.Value;
                        return line;
                    }
                }
            }
            lineTop = 0;
            return null;
        }

        private Column ColumnAt(Line line, int x, out int columnLeft)
        {
            int left = ColumnsLeft(line.Grid, line.Indent);
            foreach (Column column in line.Grid.Columns.DisplayOrder)
            {
                if (!column.Visible)
                    continue;
                if (x >= left && x < left + column.Width)
                {
                    columnLeft = left;
                    return column;
                }
                left += column.Width;
            }
            columnLeft = 0;
            return null;
        }

        /// <summary>The cell's rectangle on screen; empty when its row is not shown.</summary>
        internal Rectangle CellRectangle(Cell cell)
        {
            EnsureLayout();
            Line line;
            if (!lineOfRow.TryGetValue(cell.ParentRow, out line) || !cell.ParentColumn.Visible)
                return Rectangle.Empty;
            int top = line.Fixed ? line.Y : FixedHeight + line.Y - vScroll.Value;
            int left = ColumnsLeft(line.Grid, line.Indent);
            foreach (Column column in line.Grid.Columns.DisplayOrder)
            {
                if (column == cell.ParentColumn)
                    return new Rectangle(left, top, column.Width, line.Height);
                if (column.Visible)
                    left += column.Width;
            }
            return Rectangle.Empty;
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && EditedCell == null)
                Focus();
            if (e.Button != MouseButtons.Left)
                return;
            int lineTop;
            Line line = LineAt(e.Y, out lineTop);
            if (line == null)
                return;
            switch (line.Kind)
            {
                case LineKind.ColumnHeader:
                    HeaderMouseDown((ColumnManagerRow)line.Row, line, e.X);
                    break;
                case LineKind.GroupBy:
                    ((GroupByRow)line.Row).RaiseClick();
                    break;
                case LineKind.GroupHeader:
                    line.Group.Collapsed = !line.Group.Collapsed;
                    break;
                case LineKind.Data:
                case LineKind.Cells:
                    RowMouseDown(line, e.X);
                    break;
            }
        }

        /// <summary>
        /// A mouse press on a column header only starts a resize or changes the sort in this stub,
        /// unlike Xceed Grid's column manager row, which also lets the user drag a column header to
        /// reorder the columns.
        /// </summary>
        private void HeaderMouseDown(ColumnManagerRow header, Line line, int x)
        {
            int columnLeft;
            Column column = ColumnAt(line, x, out columnLeft);
            if (column == null)
                return;
            if (header.AllowColumnResize && x >= columnLeft + column.Width - 4)
            {
                resizingColumn = column;
                resizeStartX = x;
                resizeStartWidth = column.Width;
                Capture = true;
                return;
            }
            if (header.AllowSort && column.CanBeSorted)
            {
                SortDirection next = column.SortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending;
                line.Grid.SortedColumns.Clear();
                column.SortDirection = next;
            }
        }

        private void RowMouseDown(Line line, int x)
        {
            int expandLeft = line.Indent - hScroll.Value + rowSelectorPane.Width;
            DataRow dataRow = line.Row as DataRow;
            if (dataRow != null && dataRow.HasDetailGridTemplates && x >= expandLeft && x < expandLeft + ExpandBoxWidth)
            {
                bool expand = false;
                foreach (DetailGrid detail in dataRow.DetailGrids)
                {
                    if (detail.Collapsed)
                        expand = true;
                }
                foreach (DetailGrid detail in dataRow.DetailGrids)
                    detail.Collapsed = !expand;
                return;
            }
            int columnLeft;
            Column column = ColumnAt(line, x, out columnLeft);
            if (column == null || !line.Row.CanBeCurrent)
                return;
            Cell cell = ((CellRow)line.Row).Cells[column.FieldName];
            bool wasCurrent = currentCell == cell;
            CurrentCell = cell;
            if (currentCell != cell)
                return;
            cell.RaiseClick();
            if (wasCurrent && currentCell == cell && EditedCell == null)
                EnterEdit(cell, null);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (currentCell != null && EditedCell == null)
            {
                int lineTop;
                Line line = LineAt(e.Y, out lineTop);
                if (line != null && line.Row == currentCell.ParentRow)
                    EnterEdit(currentCell, null);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizingColumn != null)
            {
                resizingColumn.Width = Math.Max(8, resizeStartWidth + e.X - resizeStartX);
                return;
            }
            int lineTop;
            Line line = e.Button == MouseButtons.None ? LineAt(e.Y, out lineTop) : null;
            Cursor cursor = Cursors.Default;
            if (line != null && line.Kind == LineKind.ColumnHeader && ((ColumnManagerRow)line.Row).AllowColumnResize)
            {
                int columnLeft;
                Column column = ColumnAt(line, e.X, out columnLeft);
                if (column != null && e.X >= columnLeft + column.Width - 4)
                    cursor = Cursors.VSplit;
            }
            if (Cursor != cursor)
                Cursor = cursor;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizingColumn != null)
            {
                resizingColumn = null;
                Capture = false;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vScroll.Visible)
                SetScroll(vScroll, vScroll.Value - e.Delta / 120 * vScroll.SmallChange * 3);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region Keyboard

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            RaiseCellKeyDown(e);
            if (e.Handled || currentCell == null)
                return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    MoveRow(-1);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    if (!e.Alt)
                        MoveRow(1);
                    e.Handled = true;
                    break;
                case Keys.Left:
                    MoveColumn(-1);
                    e.Handled = true;
                    break;
                case Keys.Right:
                    MoveColumn(1);
                    e.Handled = true;
                    break;
                case Keys.F2:
                    EnterEdit(currentCell, null);
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    CellRow row = currentCell.ParentRow;
                    if (row.IsBeingEdited)
                        row.EndEdit();
                    break;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            RaiseCellKeyUp(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || currentCell == null || EditedCell != null || char.IsControl(e.KeyChar))
                return;
            EnterEdit(currentCell, e.KeyChar);
            e.Handled = true;
        }

        private void RaiseCellKeyDown(KeyEventArgs e)
        {
            if (currentCell == null)
                return;
            currentCell.RaiseCellKeyDown(e);
            DataRow row = currentCell.ParentRow as DataRow;
            if (row != null)
                row.RaiseRowKeyDown(e);
        }

        private void RaiseCellKeyUp(KeyEventArgs e)
        {
            if (currentCell == null)
                return;
            currentCell.RaiseCellKeyUp(e);
            DataRow row = currentCell.ParentRow as DataRow;
            if (row != null)
                row.RaiseRowKeyUp(e);
        }

        private void MoveRow(int step)
        {
            EnsureLayout();
            Line current;
            if (!lineOfRow.TryGetValue(currentCell.ParentRow, out current) || current.Fixed)
                return;
            int index = lines.IndexOf(current);
            for (int i = index + step; i >= 0 && i < lines.Count; i += step)
            {
                Line line = lines[i];
                if ((line.Kind == LineKind.Data || line.Kind == LineKind.Cells) && line.Row.CanBeCurrent && line.Row is CellRow)
                {
                    Cell cell = ((CellRow)line.Row).Cells[currentCell.FieldName];
                    if (cell == null || !cell.Visible)
                        cell = FirstVisibleCell((CellRow)line.Row);
                    if (cell != null)
                        CurrentCell = cell;
                    return;
                }
            }
        }

        private void MoveColumn(int step)
        {
            List<Column> order = currentCell.ParentRow.ParentGrid.Columns.DisplayOrder;
            int index = order.IndexOf(currentCell.ParentColumn);
            for (int i = index + step; i >= 0 && i < order.Count; i += step)
            {
                if (order[i].Visible)
                {
                    CurrentCell = currentCell.ParentRow.Cells[order[i].FieldName];
                    return;
                }
            }
        }

        #endregion

        #region Editing

        /// <summary>
        /// Opens the cell's editor (its CellEditor, or a text box or date picker by the column type)
        /// over the cell and hands it the value. A bool cell without an editor flips its value instead.
        /// </summary>
        internal void EnterEdit(Cell cell, char? firstChar)
        {
            if (editedCell == cell)
                return;
            if (editedCell != null)
            {
                LeaveEdit(true);
                if (editedCell != null)
                    return;
            }
            if (cell.ReadOnly || cell.ParentRow == null || cell.ParentRow.ParentGrid == null)
                return;
            if (currentCell != cell)
            {
                CurrentCell = cell;
                if (currentCell != cell)
                    return;
            }
            ICellEditor cellEditor = cell.CellEditor;
            if (cellEditor == null && cell.ParentColumn.DataType == typeof(bool))
            {
                cell.RaiseEnteringEdit();
                cell.Value = !(cell.Value is bool && (bool)cell.Value);
                cell.RaiseLeavingEdit();
                return;
            }
            if (cellEditor == null)
                cellEditor = DefaultEditor(cell.ParentColumn.DataType);
            Control control = cellEditor as Control;
            CustomEditor custom = cellEditor as CustomEditor;
            if (control == null && custom != null)
                control = custom.Control;
            if (control == null)
                return;
            Rectangle rect = CellRectangle(cell);
            if (rect.IsEmpty)
                return;
            cell.RaiseEnteringEdit();
            DataRow dataRow = cell.ParentRow as DataRow;
            if (dataRow != null)
                dataRow.BeginEdit(false);
            else
                cell.ParentRow.OnCellValueSetting();
            editedCell = cell;
            editor = cellEditor;
            editorControl = control;
            editorAdded = control.Parent != this;
            if (editorAdded)
                Controls.Add(control);
            control.Bounds = rect;
            try
            {
                cellEditor.SetControlValue(cell.Value, null);
            }
            catch (Exception)
            {
            }
            control.Visible = true;
            control.BringToFront();
            control.KeyDown += Editor_KeyDown;
            control.KeyUp += Editor_KeyUp;
            control.Leave += Editor_Leave;
            control.Focus();
            TextBoxBase textBox = control as TextBoxBase;
            if (firstChar.HasValue && textBox != null)
            {
                textBox.Text = firstChar.Value.ToString();
                textBox.SelectionStart = textBox.Text.Length;
            }
            Invalidate();
        }

        /// <summary>Closes the editor. With commit the edited value goes through validation into the cell;
        /// a refused value raises ValidationError and, unless CancelEdit, keeps the editor open.</summary>
        internal void LeaveEdit(bool commit)
        {
            if (editedCell == null || leavingEdit)
                return;
            leavingEdit = true;
            try
            {
                Cell cell = editedCell;
                if (commit)
                {
                    try
                    {
                        cell.SetValueFromEditor(editor.GetControlValue());
                    }
                    catch (Exception ex)
                    {
                        Exception reason = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                        CellValidationErrorEventArgs args = new CellValidationErrorEventArgs(reason);
                        cell.RaiseValidationError(args);
                        if (!args.CancelEdit)
                        {
                            if (editorControl != null && editorControl.CanFocus)
                                editorControl.Focus();
                            return;
                        }
                    }
                }
                CloseEditor();
                cell.RaiseLeavingEdit();
            }
            finally
            {
                leavingEdit = false;
            }
        }

        private void CloseEditor()
        {
            Control control = editorControl;
            bool hadFocus = control != null && control.ContainsFocus;
            editedCell = null;
            editor = null;
            editorControl = null;
            if (control != null)
            {
                control.KeyDown -= Editor_KeyDown;
                control.KeyUp -= Editor_KeyUp;
                control.Leave -= Editor_Leave;
                control.Visible = false;
                if (editorAdded)
                    Controls.Remove(control);
            }
            editorAdded = false;
            if (hadFocus && CanFocus)
                Focus();
            Invalidate();
        }

        private ICellEditor DefaultEditor(Type dataType)
        {
            Type type = Nullable.GetUnderlyingType(dataType) ?? dataType;
            if (type == typeof(DateTime))
            {
                if (defaultDateEditor == null)
                    defaultDateEditor = new GridDateTimePicker();
                return defaultDateEditor;
            }
            if (defaultTextEditor == null)
            {
                defaultTextEditor = new GridTextBox();
                defaultTextEditor.BorderStyle = BorderStyle.None;
            }
            return defaultTextEditor;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            Cell cell = editedCell;
            if (cell == null)
                return;
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                LeaveEdit(false);
                return;
            }
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                LeaveEdit(true);
                if (editedCell == null && e.KeyCode == Keys.Enter)
                {
                    cell.RaiseCellKeyDown(e);
                    if (cell.ParentRow.IsBeingEdited)
                        cell.ParentRow.EndEdit();
                }
                else if (editedCell == null)
                    MoveColumn(e.Shift ? -1 : 1);
                return;
            }
            cell.RaiseCellKeyDown(e);
        }

        private void Editor_KeyUp(object sender, KeyEventArgs e)
        {
            if (editedCell != null)
                editedCell.RaiseCellKeyUp(e);
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (editedCell != null)
                LeaveEdit(true);
        }

        #endregion
    }
}
