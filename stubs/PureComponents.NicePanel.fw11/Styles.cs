// Stand-in for the style and image settings of PureComponents.NicePanel (PureComponents.NicePanel.fw11.dll): the colours,
// fonts and images a NicePanel is drawn with.
using System.Drawing;

namespace PureComponents.NicePanel
{
    /// <summary>Look of the header or the footer band.</summary>
    public class PanelHeaderStyle
    {
        public PanelHeaderStyle()
        {
            this.BackColor = SystemColors.ActiveCaption;
            this.FadeColor = SystemColors.GradientActiveCaption;
            this.ForeColor = SystemColors.ActiveCaptionText;
            this.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
            this.Size = PanelHeaderSize.Small;
        }

        public Color BackColor { get; set; }

        public Color ButtonColor { get; set; }

        public Color FadeColor { get; set; }

        public FillStyle FillStyle { get; set; }

        public Color FlashBackColor { get; set; }

        public Color FlashFadeColor { get; set; }

        public Color FlashForeColor { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public PanelHeaderSize Size { get; set; }
    }

    /// <summary>Look of the area that holds the panel's controls.</summary>
    public class ContainerStyle
    {
        public ContainerStyle()
        {
            this.BackColor = SystemColors.Control;
            this.FadeColor = SystemColors.Control;
            this.BorderColor = SystemColors.ControlDark;
            this.ForeColor = SystemColors.ControlText;
            this.Font = System.Windows.Forms.Control.DefaultFont;
        }

        public Color BackColor { get; set; }

        public Color BaseColor { get; set; }

        public Color BorderColor { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public CaptionAlign CaptionAlign { get; set; }

        public Color FadeColor { get; set; }

        public FillStyle FillStyle { get; set; }

        public Color FlashItemBackColor { get; set; }

        public Color FocusItemBackColor { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public Shape Shape { get; set; }
    }

    public class PanelStyle
    {
        public PanelStyle()
        {
            this.ContainerStyle = new ContainerStyle();
            this.HeaderStyle = new PanelHeaderStyle();
            this.FooterStyle = new PanelHeaderStyle();
        }

        public ContainerStyle ContainerStyle { get; set; }

        public PanelHeaderStyle HeaderStyle { get; set; }

        public PanelHeaderStyle FooterStyle { get; set; }
    }

    /// <summary>Image at the left of a header or footer band.</summary>
    public class HeaderImage
    {
        public ImageClipArt ClipArt { get; set; }

        public Image Image { get; set; }
    }

    /// <summary>Image drawn in the container area.</summary>
    public class ContainerImage
    {
        public ContentAlignment Alignment { get; set; }

        public ImageClipArt ClipArt { get; set; }

        public Image Image { get; set; }

        public ContainerImageSize Size { get; set; }

        /// <summary>Transparency in percent (0 opaque, 100 invisible).</summary>
        public int Transparency { get; set; }
    }
}
