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
        private PageSettings pageSettings;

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
            // Mono draws a landscape document on the turned paper of these settings and still asks CUPS
            // for landscape, which turns each page after the first once more: while it prints, the
            // document is upright on the turned paper.
            pageSettings = DefaultPageSettings;
            DefaultPageSettings = Upright(pageSettings);
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            DefaultPageSettings = pageSettings;
            base.OnEndPrint(e);
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            e.PageSettings = Upright(e.PageSettings);
        }

        /// <summary>
        /// A landscape page as an upright one on the turned paper, for Mono takes a page's margin
        /// bounds and its preview image from the paper upright.
        /// </summary>
        private static PageSettings Upright(PageSettings page)
        {
            if (!page.Landscape)
                return page;
            PageSettings upright = (PageSettings)page.Clone();
            upright.Landscape = false;
            upright.PaperSize = new PaperSize(page.PaperSize.PaperName, page.PaperSize.Height, page.PaperSize.Width);
            return upright;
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
                // On the printer's page Mono (libgdiplus) draws text 100/72 too large and too far
                // out, and drops it from a low rectangle, unless the page unit is the point: the page
                // is drawn in points, scaled to the same hundredths of an inch.
                if (!PrintController.IsPreview)
                {
                    g.PageUnit = GraphicsUnit.Point;
                    g.ScaleTransform(72f / 100f, 72f / 100f);
                }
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
