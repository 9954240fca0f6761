// Stand-in for the preview of NineRays.Reporting.View (NineRays.Reporting.dll): PreviewForm shows the prepared pages of a
// ReportGenerator in its ReportViewer, whose Zoom fits the page or the page width into the window.
using System;
using System.Drawing;
using System.Drawing.Printing;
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

    public class ReportViewer : PrintPreviewControl
    {
        private Zoom zoom = new Zoom(ZoomMode.FitPage);

        /// <summary>How the page is fitted into the viewer.</summary>
        public new Zoom Zoom
        {
            get { return this.zoom; }
            set
            {
                this.zoom = value ?? new Zoom(ZoomMode.FitPage);
                this.ApplyZoom();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.ApplyZoom();
        }

        private void ApplyZoom()
        {
            if (this.zoom.Mode == ZoomMode.FitPage || this.Document == null)
            {
                this.AutoZoom = true;
                return;
            }
            // Page width in hundredths of an inch; the viewer shows 100 of them per inch of screen.
            Rectangle page = this.Document.DefaultPageSettings.Bounds;
            float dpi;
            using (Graphics g = this.CreateGraphics())
                dpi = g.DpiX;
            float pageWidth = page.Width / 100f * dpi;
            if (pageWidth > 0)
                base.Zoom = Math.Max(0.1, (this.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 20) / pageWidth);
        }
    }

    public class PreviewForm : Form
    {
        private readonly ReportViewer reportViewer = new ReportViewer();
        private readonly PrintDocument document;

        public PreviewForm(ReportGenerator generator)
        {
            this.document = generator.CreatePrintDocument();
            this.Text = "Preview";
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;

            ToolStrip tools = new ToolStrip();
            tools.GripStyle = ToolStripGripStyle.Hidden;
            tools.Items.Add(new ToolStripButton("Print", null, delegate { this.Print(); }));
            tools.Items.Add(new ToolStripButton("<", null, delegate { this.reportViewer.StartPage = Math.Max(0, this.reportViewer.StartPage - 1); }));
            tools.Items.Add(new ToolStripButton(">", null, delegate { this.reportViewer.StartPage++; }));
            tools.Items.Add(new ToolStripButton("Close", null, delegate { this.Close(); }));

            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.Document = this.document;
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(tools);
        }

        public ReportViewer ReportViewer
        {
            get { return this.reportViewer; }
        }

        private void Print()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = this.document;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.document.Print();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.document.Dispose();
            base.Dispose(disposing);
        }
    }
}
