// Stand-in for the preview of NineRays.Reporting.View (NineRays.Reporting.dll): PreviewForm shows the prepared pages of a
// ReportGenerator in its ReportViewer, whose Zoom fits the page or the page width into the window, and prints them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NineRays.Reporting.Components;

namespace NineRays.Reporting.View
{
    public enum ZoomMode
    {
        PageWidth,
        FitPage
    }

    public class Zoom
    {
        private readonly ZoomMode mode;

        public Zoom(ZoomMode mode)
        {
            this.mode = mode;
        }

        internal ZoomMode Mode
        {
            get { return this.mode; }
        }
    }

    /// <summary>Shows the pages of a report one below the other, scaled by Zoom.</summary>
    public class ReportViewer : ScrollableControl
    {
        private const int Gap = 12;
        private ReportLayout layout;
        private Zoom zoom = new Zoom(ZoomMode.FitPage);

        public ReportViewer()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = SystemColors.AppWorkspace;
            this.AutoScroll = true;
        }

        /// <summary>How the page is fitted into the viewer.</summary>
        public Zoom Zoom
        {
            get { return this.zoom; }
            set
            {
                this.zoom = value ?? new Zoom(ZoomMode.FitPage);
                this.UpdateScroll();
            }
        }

        internal ReportLayout Pages
        {
            get { return this.layout; }
            set { this.layout = value; this.UpdateScroll(); }
        }

        /// <summary>Screen pixels per hundredth of an inch of the page.</summary>
        private float Scale
        {
            get
            {
                Size page = ReportLayout.PageSize;
                float width = (this.ClientSize.Width - 2 * Gap) / (float)page.Width;
                if (this.zoom.Mode == ZoomMode.PageWidth)
                    return Math.Max(0.05f, width);
                return Math.Max(0.05f, Math.Min(width, (this.ClientSize.Height - 2 * Gap) / (float)page.Height));
            }
        }

        private void UpdateScroll()
        {
            if (this.layout != null)
            {
                float scale = this.Scale;
                int pageHeight = (int)(ReportLayout.PageSize.Height * scale);
                this.AutoScrollMinSize = new Size(0, this.layout.PageCount * (pageHeight + Gap) + Gap);
            }
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.UpdateScroll();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.layout == null)
                return;
            float scale = this.Scale;
            Size page = ReportLayout.PageSize;
            int pageWidth = (int)(page.Width * scale);
            int pageHeight = (int)(page.Height * scale);
            int x = Math.Max(Gap, (this.ClientSize.Width - pageWidth) / 2);
            for (int i = 0; i < this.layout.PageCount; i++)
            {
                int y = Gap + i * (pageHeight + Gap) + this.AutoScrollPosition.Y;
                Rectangle bounds = new Rectangle(x, y, pageWidth, pageHeight);
                if (!bounds.IntersectsWith(e.ClipRectangle))
                    continue;
                e.Graphics.FillRectangle(Brushes.White, bounds);
                e.Graphics.DrawRectangle(Pens.Black, bounds);
                GraphicsState state = e.Graphics.Save();
                e.Graphics.TranslateTransform(x, y);
                e.Graphics.ScaleTransform(scale, scale);
                this.layout.DrawPage(e.Graphics, ReportLayout.PageArea, i);
                e.Graphics.Restore(state);
            }
        }
    }

    public class PreviewForm : Form
    {
        private readonly ReportViewer reportViewer = new ReportViewer();
        private readonly ReportLayout layout;

        public PreviewForm(ReportGenerator generator)
        {
            this.layout = generator.CreateLayout();
            this.Text = "Preview";
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;

            ToolStrip tools = new ToolStrip();
            tools.GripStyle = ToolStripGripStyle.Hidden;
            tools.Items.Add(new ToolStripButton("Print", null, delegate { this.Print(); }));
            tools.Items.Add(new ToolStripButton("Close", null, delegate { this.Close(); }));

            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.Pages = this.layout;
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(tools);
        }

        public ReportViewer ReportViewer
        {
            get { return this.reportViewer; }
        }

        private void Print()
        {
            using (ReportPrintDocument document = new ReportPrintDocument(this.layout))
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                try
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        document.Print();
                }
                catch (System.Drawing.Printing.InvalidPrinterException ex)
                {
                    MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
