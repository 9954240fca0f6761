// Stand-in for PureComponents.NicePanel.NicePanel (PureComponents.NicePanel.fw11.dll): a panel drawn with a header band
// showing HeaderText and a footer band showing FooterText, in the colours of its Style; its controls sit between them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PureComponents.NicePanel
{
    public class NicePanel : Panel
    {
        private string headerText = string.Empty;
        private string footerText = string.Empty;
        private PanelStyle style = new PanelStyle();
        private bool originalFooterVisible = true;

        public NicePanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.HeaderImage = new HeaderImage();
            this.FooterImage = new HeaderImage();
            this.ContainerImage = new ContainerImage();
            this.IsExpanded = true;
            this.UpdatePadding();
        }

        public string HeaderText
        {
            get { return this.headerText; }
            set { this.headerText = value ?? string.Empty; this.Invalidate(); }
        }

        public string FooterText
        {
            get { return this.footerText; }
            set { this.footerText = value ?? string.Empty; this.Invalidate(); }
        }

        public HeaderImage HeaderImage { get; set; }

        public HeaderImage FooterImage { get; set; }

        public ContainerImage ContainerImage { get; set; }

        public PanelStyle Style
        {
            get { return this.style; }
            set { this.style = value ?? new PanelStyle(); this.UpdatePadding(); this.Invalidate(); }
        }

        public bool CollapseButton { get; set; }

        public bool IsExpanded { get; set; }

        public int OriginalHeight { get; set; }

        /// <summary>Whether the footer band is shown.</summary>
        public bool OriginalFooterVisible
        {
            get { return this.originalFooterVisible; }
            set { this.originalFooterVisible = value; this.UpdatePadding(); this.Invalidate(); }
        }

        private static int BandHeight(PanelHeaderStyle band)
        {
            int size = band.Size == PanelHeaderSize.Tiny ? 16 : band.Size == PanelHeaderSize.Small ? 20 : 26;
            return Math.Max(size, (band.Font ?? DefaultFont).Height + 4);
        }

        private void UpdatePadding()
        {
            int footer = this.originalFooterVisible ? BandHeight(this.style.FooterStyle) : 0;
            this.Padding = new Padding(1, BandHeight(this.style.HeaderStyle), 1, footer + 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle all = this.ClientRectangle;
            if (all.Width <= 0 || all.Height <= 0)
                return;
            ContainerStyle container = this.style.ContainerStyle;
            Fill(e.Graphics, all, container.BackColor, container.FadeColor, container.FillStyle);
            if (this.ContainerImage.Image != null)
                this.DrawContainerImage(e.Graphics, all);

            int headerHeight = BandHeight(this.style.HeaderStyle);
            this.DrawBand(e.Graphics, new Rectangle(0, 0, all.Width, headerHeight), this.style.HeaderStyle, this.headerText, this.HeaderImage);
            if (this.originalFooterVisible)
            {
                int footerHeight = BandHeight(this.style.FooterStyle);
                this.DrawBand(e.Graphics, new Rectangle(0, all.Height - footerHeight, all.Width, footerHeight), this.style.FooterStyle, this.footerText, this.FooterImage);
            }
            using (Pen pen = new Pen(container.BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, all.Width - 1, all.Height - 1);
        }

        private void DrawBand(Graphics g, Rectangle bounds, PanelHeaderStyle band, string text, HeaderImage image)
        {
            Fill(g, bounds, band.BackColor, band.FadeColor, band.FillStyle);
            int x = bounds.X + 4;
            if (image != null && image.Image != null)
            {
                int side = bounds.Height - 4;
                g.DrawImage(image.Image, new Rectangle(x, bounds.Y + 2, side, side));
                x += side + 4;
            }
            Rectangle textBounds = new Rectangle(x, bounds.Y, bounds.Right - x - 4, bounds.Height);
            TextRenderer.DrawText(g, text, band.Font ?? this.Font, textBounds, band.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void DrawContainerImage(Graphics g, Rectangle all)
        {
            Image image = this.ContainerImage.Image;
            Size size = image.Size;
            int x = (this.ContainerImage.Alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? all.Right - size.Width
                : (this.ContainerImage.Alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0 ? (all.Width - size.Width) / 2 : 0;
            int y = (this.ContainerImage.Alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? all.Bottom - size.Height
                : (this.ContainerImage.Alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0 ? (all.Height - size.Height) / 2 : 0;
            g.DrawImage(image, x, y, size.Width, size.Height);
        }

        private static void Fill(Graphics g, Rectangle bounds, Color back, Color fade, FillStyle fill)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0 || back.A == 0 && (fill == FillStyle.Solid || fill == FillStyle.Color))
                return;
            if (fill == FillStyle.Gradient || fill == FillStyle.HorizontalGradient)
            {
                LinearGradientMode mode = fill == FillStyle.HorizontalGradient ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, back, fade, mode))
                    g.FillRectangle(brush, bounds);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(back))
                    g.FillRectangle(brush, bounds);
            }
        }
    }
}
