// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Xceed.Grid
{
    /// <summary>
    /// Prints the grid as it is shown: its fixed header rows on top of every page, then the header
    /// rows, groups, data rows and open detail grids, as many per page as fit in the margins.
    /// </summary>
    public class GridPrintDocument : PrintDocument
    {
        private readonly GridControl grid;
        private List<GridControl.Line> pageHeader = new List<GridControl.Line>();
        private List<GridControl.Line> body = new List<GridControl.Line>();
        private int next;

        public GridPrintDocument(GridControl grid)
        {
            this.grid = grid;
            DocumentName = string.IsNullOrEmpty(grid.Title) ? grid.Name : grid.Title;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            pageHeader = new List<GridControl.Line>();
            body = new List<GridControl.Line>();
            grid.BuildLines(pageHeader, body);
            next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (e.Cancel)
                return;
            Rectangle bounds = e.MarginBounds;
            Graphics g = e.Graphics;
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            try
            {
                g.TranslateTransform(bounds.Left, 0);
                g.IntersectClip(new Rectangle(0, bounds.Top, bounds.Width, bounds.Height));
                int y = bounds.Top;
                foreach (GridControl.Line line in pageHeader)
                {
                    grid.DrawLine(g, line, y, bounds.Width, true);
                    y += line.Height;
                }
                bool printedOne = false;
                while (next < body.Count)
                {
                    GridControl.Line line = body[next];
                    if (printedOne && y + line.Height > bounds.Bottom)
                        break;
                    grid.DrawLine(g, line, y, bounds.Width, true);
                    y += line.Height;
                    printedOne = true;
                    next++;
                }
            }
            finally
            {
                g.Restore(state);
            }
            e.HasMorePages = next < body.Count;
        }
    }
}
