// Stand-in for ChartFX.Base.dll (Software FX ChartFX 6): what the chart asks of a background object (ChartFX.Borders)
// and of a data provider (ChartFX.Data), so that ChartFX.dll uses them without knowing their classes.
using System.Drawing;

namespace SoftwareFX.ChartFX.Base
{
    /// <summary>Something that paints the background of a chart area.</summary>
    public interface IBackground
    {
        void Paint(Graphics graphics, Rectangle bounds);
    }

    /// <summary>Series of numbers with a label per point, as a chart takes them from a data source.</summary>
    public interface IDataProvider
    {
        int SeriesCount { get; }

        int PointCount { get; }

        /// <summary>Value of a point; double.NaN where the series has none.</summary>
        double GetValue(int series, int point);

        /// <summary>Label of a point, or null.</summary>
        string GetLabel(int point);
    }
}
