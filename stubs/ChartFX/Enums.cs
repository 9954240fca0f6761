// Stand-in for the enumerations of SoftwareFX.ChartFX (ChartFX.dll) that the program uses.
using System;

namespace SoftwareFX.ChartFX
{
    /// <summary>Which data array OpenData/CloseData work on.</summary>
    public enum COD
    {
        Values,
        IniValues,
        XValues,
        Legend,
        Points
    }

    /// <summary>What ClearData removes.</summary>
    [Flags]
    public enum ClearDataFlag
    {
        /// <summary>The values, start values and X values.</summary>
        Values = 0x1,
        /// <summary>The series settings (legend text, gallery, stacking).</summary>
        Series = 0x2,
        /// <summary>The colours and tags of the points.</summary>
        Points = 0x4,
        Titles = 0x8,
        HierMask = 0x20,
        LibDlg = 0x40,
        Attributes = Series | Points,
        /// <summary>The values and the point labels (Legend, bit 0x10).</summary>
        Data = Values | 0x10,
        DataSeriesAttributes = Data | Series,
        AllData = Data | Attributes | Titles
    }

    public enum Gallery
    {
        Lines,
        Bar,
        Area,
        Gantt,
        Pie
    }

    [Flags]
    public enum ChartGrid
    {
        Horz = 1,
        Horizontal = Horz,
        Vertical = 2
    }

    public enum BorderEffect
    {
        None,
        Raised,
        Etched,
        Emboss,
        Rectangular,
        Shadow
    }

    public enum AxisFormat
    {
        None,
        DateTime
    }

    public enum Stacked
    {
        None,
        Normal
    }

    public enum DockArea
    {
        Default
    }

    /// <summary>Where a legend box sits in the chart.</summary>
    [Flags]
    public enum Docked
    {
        Top = 0x1,
        Left = 0x2,
        /// <summary>Top, at the right (bit 0x4).</summary>
        TopRight = Top | 0x4
    }

    public enum ToolAlignment
    {
        Near,
        Top
    }

    public enum MarkerShape
    {
        None,
        Box
    }

    /// <summary>What a mouse click hit.</summary>
    public enum HitType
    {
        None,
        Point,
        PointLabel
    }

    public enum FileFormat
    {
        Bmp,
        Emf
    }

    public enum Scheme
    {
        XP
    }

    public enum MessageText
    {
        NoData
    }
}
