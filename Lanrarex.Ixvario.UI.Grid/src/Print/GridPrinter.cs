/*
 * Prints or previews a grid control on paper. Before the first print or preview, it reformats the
 * grid: it sets a small regular font, hides the row selector and selection, shrinks the visible
 * columns to fit the printable width, and lets visible rows grow to their content. The same steps
 * repeat down through every visible detail grid. The gridPrepared flag makes this reformatting
 * happen once, and the grid keeps the changes afterwards. Header and FooterImg are read on each
 * Print or Preview call, so they should be set before those calls.
 */
using System;
using Xceed.Grid;
using System.Drawing;
using System.Drawing.Printing;

namespace Lanrarex.Ixvario.UI.Grid.Print
{
    public class GridPrinter
    {
        GridControl grid = null;
        MyHeader header = null;
        int[] orgWidths = null;
        MyGridPrintDocument print=null;
        /// <summary>
        /// Set as soon as preparation starts. Later Print or Preview calls then reuse the already
        /// scaled widths, so switching to landscape after the first call does not rescale the
        /// columns.
        /// </summary>
        bool gridPrepared = false;
        bool orgRowSelectorVisible = true;
        bool orgHideSelection = false;
        Image footerImg=null;

        public GridPrinter(GridControl grid)
        {
            this.grid = grid;
            this.orgWidths = new int[grid.Columns.Count];
            this.print = new MyGridPrintDocument(grid);
            this.orgHideSelection = grid.HideSelection;
            this.orgRowSelectorVisible = grid.HideSelection;
        }

        public MyHeader Header
        {
            set { header = value; }
        }

        /// <summary>
        /// Returns false if assigning the printer name throws. In that case the document keeps
        /// whatever printer it had before.
        /// </summary>
        public Boolean setPrinter(string printerName)
        {
            try
            {
                print.PageSettings.PrinterSettings.PrinterName = printerName;
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        public Image FooterImg
        {
            set { this.footerImg = value; }
        }

        /// <summary>
        /// Landscape is applied before the first preparation because column widths are fitted to
        /// the page bounds at that moment. Mono prints on paper of the document's default page
        /// settings, so landscape is set there as well as on the document's own page settings.
        /// </summary>
        public void Print(bool landscape)
        {
            if(landscape)
                print.PageSettings.Landscape = print.DefaultPageSettings.Landscape = true;
            if (!gridPrepared)
                newPrepareGrid(grid, 15);
            if (this.header != null)
                print.setHeader(header);
            print.setFooter(true, true, true, this.footerImg);
            print.Print();
        }

        public void Preview(bool landscape)
        {
            if (landscape)
                print.PageSettings.Landscape = print.DefaultPageSettings.Landscape = true;
            if (!gridPrepared)
                newPrepareGrid(grid, 15);
            if (this.header != null)
                 print.setHeader(header);
            PreviewFrame tmp = new PreviewFrame(print,  this, "");
            // The footer is attached after the preview frame is built but before the dialog is
            // shown.
            print.setFooter(true, true, true, this.footerImg);
            tmp.ShowDialog();
        }

        /// <summary>
        /// Handles the top-level grid. Unlike the detail-grid overload, it also hides the row
        /// selector and restyles and centres the column header rows.
        /// </summary>
        private void newPrepareGrid(GridControl currGrid,int space)
        {
            gridPrepared = true;
            currGrid.Font = new Font("Microsoft Sans Serif", 7, FontStyle.Regular);
            currGrid.RowSelectorPane.Visible = false;
            currGrid.HideSelection = true;
            foreach (Object o in currGrid.HeaderRows)
            {
                if (o is ColumnManagerRow)
                {
                    ((ColumnManagerRow)o).AutoHeightMode = AutoHeightMode.AllContent;
                    ((ColumnManagerRow)o).Font = new Font("Microsoft Sans Serif", 7, FontStyle.Regular);
                    ((ColumnManagerRow)o).ResetHorizontalAlignment();
                    ((ColumnManagerRow)o).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
                }

            }

            //calculate the amount of width
            //work out space
            // The page width, turned for landscape (on Mono PageSettings.Bounds lies inside the margins).
            Rectangle bounds = new Rectangle(0, 0, print.PageSettings.Landscape ? print.PageSettings.PaperSize.Height : print.PageSettings.PaperSize.Width, 0);
            Margins margins = print.PageSettings.Margins;

            // For example, paper 850 wide with margins of 100 each and space 15 gives printWidth =
            // 850 - 100 - 100 - 15 = 635.
            double printWidth = bounds.Width - margins.Left - margins.Right - space;
            int totalWidth=0;
            foreach (Column c in currGrid.Columns)
                if (c.Visible)
                    totalWidth += c.Width;
            // Columns are only ever shrunk, never widened. When no column is visible, totalWidth
            // is 0, this branch is skipped, and no division by zero happens.
            if (totalWidth > printWidth)
            {
                double ratio = (double)printWidth / totalWidth;
                foreach (Column c in currGrid.Columns)
                    if (c.Visible)  
                        c.Width = (int)(c.Width * ratio);
            }

            foreach (DataRow r in currGrid.DataRows)
            {
                // Hidden rows are skipped, so their detail grids are never prepared.
                if (r.Visible)
                {
                    r.AutoHeightMode = AutoHeightMode.AllContent;
                    r.FitHeightToEditors = true;
                    foreach (DetailGrid g in r.DetailGrids)
                    {
                        // Each nesting level reserves the child's side margin plus 10 more, so
                        // deeper grids get a narrower printable width.
                        newPrepareGrid(g, space + g.SideMargin.Width + 10);
                    }
                }
            }
        }

        /// <summary>
        /// This overload leaves the row selector alone and only sets header rows to auto height,
        /// with no font or alignment change.
        /// </summary>
        private void newPrepareGrid(DetailGrid currGrid, int space)
        {
            gridPrepared = true;
            currGrid.Font = new Font("Microsoft Sans Serif", 7, FontStyle.Regular);
            currGrid.HideSelection = true;
            foreach (Object o in currGrid.HeaderRows)
            {
                if (o is ColumnManagerRow)
                    ((ColumnManagerRow)o).AutoHeightMode = AutoHeightMode.AllContent;
            }

            //calculate the amount of width
            //work out space
            // The page width, turned for landscape (on Mono PageSettings.Bounds lies inside the margins).
            Rectangle bounds = new Rectangle(0, 0, print.PageSettings.Landscape ? print.PageSettings.PaperSize.Height : print.PageSettings.PaperSize.Width, 0);
            Margins margins = print.PageSettings.Margins;

            double printWidth = bounds.Width - margins.Left - margins.Right - space;
            int totalWidth = 0;
            foreach (Column c in currGrid.Columns)
            {
                if (c.Visible)
                {
                    totalWidth += c.Width;
                }
            }
            if (totalWidth > printWidth)
            {
                double ratio = printWidth / totalWidth;
                foreach (Column c in currGrid.Columns)
                    if (c.Visible)
                        c.Width = (int)(c.Width * ratio);
            }

            foreach (DataRow r in currGrid.DataRows)
            {
                if (r.Visible)
                {
                    r.AutoHeightMode = AutoHeightMode.AllContent;
                    r.FitHeightToEditors = true;
                    foreach (DetailGrid g in r.DetailGrids)
                    {
                        // Below a detail grid, each further level reserves 20 beyond the side
                        // margin instead of 10.
                        newPrepareGrid(g, space + g.SideMargin.Width + 20);
                    }
                }
            }
        }
    }
}
