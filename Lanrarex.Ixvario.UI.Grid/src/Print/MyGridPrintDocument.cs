/*
 * Prints an Xceed grid with a custom header and footer around it. setHeader measures the header
 * lines and image and widens the top margin of a private PageSettings copy. OnQueryPageSettings
 * hands that copy to every page, so the grid prints below the header, while setFooter only stores
 * the footer choices. For each page the base class draws the grid inside a graphics container,
 * then drawHeader paints the header text, image, two rules and footer on top, and the page counter
 * advances. setHeader and setFooter are meant to run before printing, and replacing PageSettings
 * after setHeader drops the widened margin.
 */
namespace Lanrarex.Ixvario.UI.Grid.Print
{
	using System;

	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Printing;
    using System.Windows.Forms;
    using Xceed.Grid;
    using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

    public class MyGridPrintDocument : GridPrintDocument
    {
        /// <summary>
        /// Vertical step between header lines, used both when sizing the header in setHeader and
        /// when stacking lines in drawHeader.
        /// </summary>
        const int LINE_HEIGHT = 10;
        /// <summary>
        /// Distance left of the right margin (plus another 20) where the bold keys of right-aligned
        /// lines start.
        /// </summary>
        const int X_SPACE_BETWEEN_KEY_VALUE = 185;
        /// <summary>
        /// Copy cloned from DefaultPageSettings in the constructor; setHeader widens its top margin
        /// and every page is printed with it.
        /// </summary>
        System.Drawing.Printing.PageSettings    m_documentPageSettings;

        public System.Drawing.Printing.PageSettings PageSettings
        {
            get { return m_documentPageSettings; }
            set { m_documentPageSettings = value; }
        }

        /// <summary>
        /// Set by setHeader; while it is null, drawHeader returns before drawing anything.
        /// </summary>
        MyHeader header = null;
        /// <summary>
        /// Top margin before setHeader widened it; header text and images start at this y, inside
        /// the added space.
        /// </summary>
        float originalTopMargin = -1F;
        /// <summary>
        /// Pages printed so far. setHeader and each new print run reset it and each printed page adds one, so it feeds
        /// the footer page number and the preview's page count.
        /// </summary>
        int totalPages = 0;

        Font font = new Font(
            "Times New Roman",
            8.25f,
            System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));

        Font fontBold = new Font(
            "Times New Roman",
            8.25f,
            System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));

        /// <summary>
        /// Footer options stored by setFooter and read by drawHeader on every page.
        /// </summary>
        bool footerDate = false;
        bool footerDateTime = false;
        bool footerPage = false;
        Image footerImg = null;

        public MyGridPrintDocument( GridControl grid )
            : base( grid )
        {
            m_documentPageSettings = (PageSettings)this.DefaultPageSettings.Clone() ;            
        }

        /// <summary>
        /// Header height is the tallest of the three alignment columns at LINE_HEIGHT each, so 3
        /// left, 1 center and 2 right lines give 30. A taller image replaces it with its height
        /// converted from pixels: a 50 pixel image gives about 69.4. The top margin then grows by
        /// the truncated height plus 6, here 75.
        /// </summary>
        public void setHeader(MyHeader header)
        {            
            totalPages = 0;
            double headerHeight = 0;
            // Recorded before the margin grows, so drawHeader can place the header in the new
            // space above the grid.
            originalTopMargin = this.PageSettings.Margins.Top;

            this.header = header;

            if (header.HeaderLines != null)
            {
                int countLeft = 0;
                int countCenter = 0;
                int countRight = 0;

                // Anything that is neither Left nor Center is counted in the right-hand column
                // here.
                foreach (HeaderLine headerLine in header.HeaderLines)
                {
                    if (headerLine.HAlign == HorizontalAlignment.Left)
                        countLeft++;
                    else if (headerLine.HAlign == HorizontalAlignment.Center)
                        countCenter++;
                    else
                        countRight++;
                }
                
                headerHeight = countLeft * LINE_HEIGHT;

                if (headerHeight < countCenter * LINE_HEIGHT)
                    headerHeight = countCenter * LINE_HEIGHT;
                if (headerHeight < countRight * LINE_HEIGHT)
                    headerHeight = countRight * LINE_HEIGHT;
            }

            if ((header.Img != null) && (headerHeight < header.Img.Height))
                headerHeight = header.Img.Height / 0.72; //(96 pixel per 72 point --> 1 pixel per .72 point)
                                     
            m_documentPageSettings.Margins.Top += (int)headerHeight + 6;
        }

        public void setFooter(bool footerDate, bool footerDateTime, bool footerPage, Image footerImg)
        {
            this.footerDate = footerDate;
            this.footerDateTime = footerDateTime;
            this.footerPage = footerPage;
            this.footerImg = footerImg;
        }

        protected override void OnBeginPrint( System.Drawing.Printing.PrintEventArgs e )
        {
            totalPages = 0;
            base.OnBeginPrint( e );
        }

        /// <summary>
        /// Every page gets the widened settings, so the grid's own layout starts below the header.
        /// </summary>
        protected override void OnQueryPageSettings( System.Drawing.Printing.QueryPageSettingsEventArgs e )
        {
            e.PageSettings = m_documentPageSettings;

            base.OnQueryPageSettings( e );
        }

        protected override void OnPrintPage( System.Drawing.Printing.PrintPageEventArgs e )
        {
            // The container confines whatever transforms or clipping the base class sets while
            // drawing the grid, so the header is drawn in the page's own coordinates afterwards.
            System.Drawing.Drawing2D.GraphicsContainer containerState = e.Graphics.BeginContainer();

            try
            {
                base.OnPrintPage( e );
            }
            finally
            {
                e.Graphics.EndContainer( containerState );
            }
            // A cancelled page gets no header and is not counted.
            if (!e.Cancel)
            {
                // Mono draws text on the printer's page right only in points (else 100/72 too large
                // and too far out), so the header is drawn in points scaled to hundredths of an inch.
                System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                if (!PrintController.IsPreview)
                {
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.ScaleTransform(0.72F, 0.72F);
                }
                drawHeader(e.Graphics);
                e.Graphics.Restore(state);
                // Counted after drawing, so the footer shows totalPages + 1 as the current page
                // number.
                totalPages++;
            }
        }

        protected void drawHeader(Graphics g)
        {            
            
            int lineHeight = LINE_HEIGHT;

            StringFormat format = new StringFormat();

            // A single tab stop 80 units in lets left-aligned lines draw the bold key at the
            // margin and the tab-prefixed value in a second column.
            float[] tabs = {80};
            format.SetTabStops(80F, tabs);

            // The page turned for landscape, as Bounds gives it on .NET (on Mono Bounds lies inside the margins).
            int pageWidth = this.PageSettings.Landscape ? this.PageSettings.PaperSize.Height : this.PageSettings.PaperSize.Width;
            int pageHeight = this.PageSettings.Landscape ? this.PageSettings.PaperSize.Width : this.PageSettings.PaperSize.Height;
            int leftMargin = this.PageSettings.Margins.Left;
            int rightMargin = this.PageSettings.Margins.Right;
            int topMargin = this.PageSettings.Margins.Top;
            int bottomMargin = this.PageSettings.Margins.Bottom;


            // Without a header, the rules and footer are skipped as well.
            if (header == null) return;
                               
            if (header.HeaderLines != null)
            {
                int countLeft = 0;
                int countCenter = 0;
                int countRight = 0;
                // Each alignment keeps its own running offset, so the three columns stack
                // independently down from originalTopMargin; pos_top takes the offset before it
                // advances.
                int pos_top = 0;

                foreach (HeaderLine headerLine in header.HeaderLines)
                {
                    if (headerLine.HAlign == HorizontalAlignment.Center)
                    {
                        pos_top = countCenter;

                        countCenter += lineHeight;
                        format.Alignment = StringAlignment.Center;
                        // Centered lines show key and value joined in one string.
                        g.DrawString(headerLine.Key + " - " + headerLine.Val,
                            font,
                            Brushes.Black,
                            new RectangleF(this.PageSettings.Margins.Left, originalTopMargin + pos_top, pageWidth - leftMargin - rightMargin - 20, 300),
                            format);

                    }
                    else if (headerLine.HAlign == HorizontalAlignment.Right)
                    {
                        pos_top = countRight;

                        format.Alignment = StringAlignment.Near;
                        countRight += lineHeight;
                    
                        // The bold key starts a fixed distance left of the right margin, and the
                        // value is right-aligned in a box ending 12 units inside the right margin,
                        // so both share one line.
                        g.DrawString(headerLine.Key,
                            fontBold,
                            Brushes.Black,
                            new RectangleF(pageWidth - this.PageSettings.Margins.Right - X_SPACE_BETWEEN_KEY_VALUE - 20, originalTopMargin + pos_top, pageWidth - leftMargin - rightMargin, 300),
                            format);

                        format.Alignment = StringAlignment.Far;
                        g.DrawString(headerLine.Val.Trim(),
                            font,
                            Brushes.Black,
                            new RectangleF(this.PageSettings.Margins.Left, originalTopMargin + pos_top, pageWidth - leftMargin - rightMargin - 12, 300),
                            format);
                    }
                    else
                    {
                        pos_top = countLeft;

                        countLeft += lineHeight;
                        format.Alignment = StringAlignment.Near;
                        g.DrawString(headerLine.Key,
                            fontBold,
                            Brushes.Black,
                            new RectangleF(this.PageSettings.Margins.Left, originalTopMargin + pos_top, pageWidth - leftMargin - rightMargin - 20, 300),
                            format);
                        // Drawn over the same box as the key; the leading tab moves it to the
                        // 80-unit stop.
                        g.DrawString("\t" + headerLine.Val,
                            font,
                            Brushes.Black,
                            new RectangleF(this.PageSettings.Margins.Left, originalTopMargin + pos_top, pageWidth - leftMargin - rightMargin - 20, 300),
                            format);
                    }
                }
            }
            
            if (header.Img != null)
            {
                // Images are drawn at originalTopMargin; centering puts the image's middle at the
                // middle of the printable width less 20.
                if (header.ImageAlign == HorizontalAlignment.Left)
                    g.DrawImageUnscaled(header.Img, this.PageSettings.Margins.Left, (int)originalTopMargin);
                else if (header.ImageAlign == HorizontalAlignment.Center)                
                    g.DrawImageUnscaled(header.Img, this.PageSettings.Margins.Left + (pageWidth - leftMargin - rightMargin - 20) / 2 - header.Img.Width / 2, (int)originalTopMargin);
                else if (header.ImageAlign == HorizontalAlignment.Right)
                    g.DrawImage(header.Img, this.PageSettings.Bounds.Width - this.PageSettings.Margins.Right - 20 - header.Img.Width, (int)originalTopMargin);
            }
                    
            // The rules mark the widened top margin, just under the header, and the bottom margin;
            // both end 20 units short of the right margin.
            g.DrawLine(new Pen(Brushes.Black, 2),
                leftMargin,
                topMargin,
                pageWidth - rightMargin - 20,
                topMargin);

            g.DrawLine(new Pen(Brushes.Black, 2),
                leftMargin,
                pageHeight - bottomMargin,
                pageWidth - rightMargin - 20,
                pageHeight - bottomMargin);

            if (footerDate || footerDateTime) 
            {
                // Read for each page, so every page shows the time at which it was drawn.
                DateTime date = DateTime.Now;
                format.Alignment = StringAlignment.Center;
                string time = "";
                if (footerDateTime) time = "  " + date.ToShortTimeString();
                g.DrawString(date.ToShortDateString() + time,
                    font,
                    Brushes.Black,
                    new RectangleF(this.PageSettings.Margins.Left, pageHeight - bottomMargin + 5, pageWidth - leftMargin - rightMargin - 20, 300),
                    format);
            }

            if (footerPage)
            {
                format.Alignment = StringAlignment.Far;
                g.DrawString("Page: " + (totalPages + 1),
                    font,
                    Brushes.Black,
                    new RectangleF(this.PageSettings.Margins.Left, pageHeight - bottomMargin + 5, pageWidth - leftMargin - rightMargin - 20, 300),
                    format);

            }
            
            if (footerImg != null)
            {
                // The footer image is shrunk to at most 20 units tall and never enlarged: an image
                // 40 high gets scale 0.5, and one 10 high would get 2, which is capped to 1.
                float scale = 20F / footerImg.Height;
                if (scale > 1.0) scale = 1.0F;
                g.DrawImage(footerImg, leftMargin, pageHeight - bottomMargin + 5, footerImg.Width * scale, footerImg.Height * scale);
            }
                        
        }

        /// <summary>
        /// Pages printed since the last setHeader or print start; read after printing ends to set the preview's
        /// page range.
        /// </summary>
        public int TotalPages
        {
            get { return totalPages; }
        }
    }
}
