// Stand-in for the enumerations of PureComponents.NicePanel (PureComponents.NicePanel.fw11.dll) that the program sets.
namespace PureComponents.NicePanel
{
    /// <summary>How a header or the container is filled: one colour, or BackColor fading into FadeColor.</summary>
    public enum FillStyle
    {
        Solid,
        Color,
        Gradient,
        HorizontalGradient
    }

    public enum ImageClipArt
    {
        None,
        Genome,
        Report_Icon
    }

    /// <summary>Height of a header or footer band.</summary>
    public enum PanelHeaderSize
    {
        Tiny,
        Small,
        Medium
    }

    public enum CaptionAlign
    {
        Left
    }

    public enum BorderStyle
    {
        Rounded,
        RoundedCorners
    }

    public enum Shape
    {
        Normal,
        Rectangular
    }

    public enum ContainerImageSize
    {
        Original,
        Normal
    }
}
