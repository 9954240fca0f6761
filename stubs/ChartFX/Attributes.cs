// Stand-in for the setting objects of SoftwareFX.ChartFX (ChartFX.dll): titles, axes, series and point settings,
// legend boxes and the collections that hold them. The Chart reads them when it draws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SoftwareFX.ChartFX
{
    public class Title
    {
        private string text = string.Empty;

        public Title()
        {
            this.Font = new Font(FontFamily.GenericSansSerif, 8.25f);
            this.TextColor = Color.Black;
            this.Alignment = StringAlignment.Center;
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; }
        }

        public Font Font { get; set; }

        public Color TextColor { get; set; }

        public StringAlignment Alignment { get; set; }
    }

    /// <summary>A title of the chart, drawn above the plot.</summary>
    public class TitleDockable : Title
    {
        public TitleDockable()
        {
            this.Font = new Font(FontFamily.GenericSansSerif, 9.75f, FontStyle.Bold);
        }

        public DockArea DockArea { get; set; }
    }

    public class TitleDockableCollection
    {
        private readonly List<TitleDockable> titles = new List<TitleDockable>();

        internal TitleDockableCollection()
        {
        }

        public int Count
        {
            get { return this.titles.Count; }
        }

        public TitleDockable this[int index]
        {
            get { return this.titles[index]; }
        }

        public void AddRange(TitleDockable[] titles)
        {
            this.titles.AddRange(titles);
        }

        public void RemoveAt(int index)
        {
            this.titles.RemoveAt(index);
        }

        public void Clear()
        {
            this.titles.Clear();
        }

        internal IEnumerable<TitleDockable> All
        {
            get { return this.titles; }
        }
    }

    public class LineAttributes
    {
        internal LineAttributes(Color color)
        {
            this.Color = color;
            this.Style = DashStyle.Solid;
        }

        public Color Color { get; set; }

        public DashStyle Style { get; set; }
    }

    /// <summary>How axis labels are written: as numbers, or as dates (the value being an OLE date).</summary>
    public class ValueFormat
    {
        public AxisFormat Format { get; set; }

        /// <summary>A .NET format string for the number or date, e.g. "0" or "HH:mm".</summary>
        public string CustomFormat { get; set; }

        internal string ToText(double value)
        {
            string format = string.IsNullOrEmpty(this.CustomFormat) ? null : this.CustomFormat;
            if (this.Format == AxisFormat.DateTime)
            {
                if (value < -657435 || value > 2958465)
                    return string.Empty;
                return DateTime.FromOADate(value).ToString(format ?? "g");
            }
            return value.ToString(format ?? "G5");
        }
    }

    public class Axis
    {
        private double min;
        private double max;
        private double step;

        internal Axis()
        {
            this.Title = new Title();
            this.LabelsFormat = new ValueFormat();
            this.Line = new LineAttributes(Color.Black);
            this.Grid = new LineAttributes(Color.Gray);
            this.Grid.Style = DashStyle.Dot;
            this.AutoScale = true;
        }

        public Title Title { get; private set; }

        public ValueFormat LabelsFormat { get; private set; }

        public LineAttributes Line { get; private set; }

        public LineAttributes Grid { get; private set; }

        /// <summary>Lowest value shown; setting it fixes the scale.</summary>
        public double Min
        {
            get { return this.min; }
            set { this.min = value; this.FixedMin = true; }
        }

        /// <summary>Highest value shown; setting it fixes the scale.</summary>
        public double Max
        {
            get { return this.max; }
            set { this.max = value; this.FixedMax = true; }
        }

        /// <summary>Distance between two labels; 0 picks one.</summary>
        public double Step
        {
            get { return this.step; }
            set { this.step = value; }
        }

        /// <summary>Angle of the labels in degrees, counter-clockwise.</summary>
        public int LabelAngle { get; set; }

        /// <summary>Labels alternate between two rows.</summary>
        public bool Staggered { get; set; }

        /// <summary>Min and Max follow the data; false keeps the last ones set.</summary>
        public bool AutoScale { get; set; }

        /// <summary>Lets the scale follow the data again.</summary>
        public void ResetScale()
        {
            this.FixedMin = false;
            this.FixedMax = false;
            this.step = 0;
            this.AutoScale = true;
        }

        internal bool FixedMin { get; private set; }

        internal bool FixedMax { get; private set; }
    }

    public class SeriesAttributes
    {
        public SeriesAttributes()
        {
            this.Legend = string.Empty;
        }

        /// <summary>Name of the series in the series legend box.</summary>
        public string Legend { get; set; }

        /// <summary>Gallery of this series; unset, the chart's.</summary>
        public Gallery Gallery
        {
            get { return this.OwnGallery ?? Gallery.Lines; }
            set { this.OwnGallery = value; }
        }

        public bool Stacked { get; set; }

        internal Gallery? OwnGallery { get; private set; }
    }

    public class SeriesAttributesCollection
    {
        private readonly List<SeriesAttributes> series = new List<SeriesAttributes>();

        internal SeriesAttributesCollection()
        {
        }

        /// <summary>Settings of series <paramref name="index"/>, made when first asked for.</summary>
        public SeriesAttributes this[int index]
        {
            get
            {
                while (this.series.Count <= index)
                    this.series.Add(new SeriesAttributes());
                return this.series[index];
            }
        }

        internal SeriesAttributes Find(int index)
        {
            return index < this.series.Count ? this.series[index] : null;
        }

        internal void Clear()
        {
            this.series.Clear();
        }
    }

    public class PointAttributes
    {
        public PointAttributes()
        {
            this.Color = Color.Empty;
        }

        public Color Color { get; set; }

        public object Tag { get; set; }
    }

    /// <summary>Settings of points: [point] for a point of every series, [series, point] for one.</summary>
    public class PointAttributesCollection
    {
        private readonly Dictionary<long, PointAttributes> points = new Dictionary<long, PointAttributes>();

        internal PointAttributesCollection()
        {
        }

        public PointAttributes this[int point]
        {
            get { return this.Get(-1, point); }
        }

        public PointAttributes this[int series, int point]
        {
            get { return this.Get(series, point); }
        }

        private PointAttributes Get(int series, int point)
        {
            long key = ((long)series << 32) | (uint)point;
            PointAttributes attributes;
            if (!this.points.TryGetValue(key, out attributes))
            {
                attributes = new PointAttributes();
                this.points[key] = attributes;
            }
            return attributes;
        }

        /// <summary>Colour set for the point, by series first, or Color.Empty.</summary>
        internal Color ColorOf(int series, int point)
        {
            PointAttributes attributes;
            if (this.points.TryGetValue(((long)series << 32) | (uint)point, out attributes) && !attributes.Color.IsEmpty)
                return attributes.Color;
            if (this.points.TryGetValue(((long)-1 << 32) | (uint)point, out attributes) && !attributes.Color.IsEmpty)
                return attributes.Color;
            return Color.Empty;
        }

        internal void Clear()
        {
            this.points.Clear();
        }
    }

    /// <summary>The labels of the points (shown along the category axis).</summary>
    public class LegendCollection
    {
        private readonly List<string> labels = new List<string>();

        internal LegendCollection()
        {
        }

        public string this[int point]
        {
            get { return point < this.labels.Count ? this.labels[point] : null; }
            set
            {
                while (this.labels.Count <= point)
                    this.labels.Add(null);
                this.labels[point] = value;
            }
        }

        public void Clear()
        {
            this.labels.Clear();
        }

        internal int Count
        {
            get { return this.labels.Count; }
        }
    }

    public class LegendBox
    {
        internal LegendBox()
        {
            this.Docked = Docked.TopRight;
        }

        public ToolAlignment Alignment { get; set; }

        public Docked Docked { get; set; }

        public bool AutoSize { get; set; }
    }

    public class UserLegendBoxItem
    {
        public UserLegendBoxItem()
        {
            this.Label = string.Empty;
        }

        public string Label { get; set; }

        public Color Color { get; set; }

        public MarkerShape MarkerShape { get; set; }

        public BorderEffect BorderEffect { get; set; }

        public Color BorderColor { get; set; }
    }

    public class UserLegendBoxItemCollection
    {
        private readonly List<UserLegendBoxItem> items = new List<UserLegendBoxItem>();

        internal UserLegendBoxItemCollection()
        {
        }

        /// <summary>Item <paramref name="index"/>, made when first asked for.</summary>
        public UserLegendBoxItem this[int index]
        {
            get
            {
                while (this.items.Count <= index)
                    this.items.Add(new UserLegendBoxItem());
                return this.items[index];
            }
        }

        internal List<UserLegendBoxItem> All
        {
            get { return this.items; }
        }
    }

    /// <summary>A legend box whose entries the program makes itself.</summary>
    public class UserLegendBox : LegendBox
    {
        private readonly UserLegendBoxItemCollection items = new UserLegendBoxItemCollection();

        internal UserLegendBox()
        {
        }

        public UserLegendBoxItemCollection Item
        {
            get { return this.items; }
        }

        public void Clear()
        {
            this.items.All.Clear();
        }
    }

    public class Highlight
    {
        internal Highlight()
        {
            this.Enabled = true;
        }

        public bool Enabled { get; set; }
    }

    public class DataSourceSettings
    {
        private readonly Chart chart;
        private SoftwareFX.ChartFX.Base.IDataProvider dataSource;

        internal DataSourceSettings(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>Setting a provider loads its series and point labels into the chart.</summary>
        public SoftwareFX.ChartFX.Base.IDataProvider DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                if (value != null)
                    this.chart.Load(value);
            }
        }
    }

    /// <summary>The values of the chart, [series, point]; writing past the end makes room.</summary>
    public class ChartValues
    {
        private readonly List<List<double>> series = new List<List<double>>();

        internal ChartValues()
        {
        }

        /// <summary>The value; Chart.Hidden where none was set.</summary>
        public double this[int series, int point]
        {
            get
            {
                if (series < 0 || point < 0 || series >= this.series.Count || point >= this.series[series].Count)
                    return Chart.Hidden;
                return this.series[series][point];
            }
            set
            {
                if (series < 0 || point < 0)
                    throw new ArgumentOutOfRangeException(series < 0 ? "series" : "point");
                while (this.series.Count <= series)
                    this.series.Add(new List<double>());
                List<double> values = this.series[series];
                while (values.Count <= point)
                    values.Add(Chart.Hidden);
                values[point] = value;
            }
        }

        internal int SeriesCount
        {
            get { return this.series.Count; }
        }

        internal int PointCount
        {
            get
            {
                int count = 0;
                foreach (List<double> values in this.series)
                    count = Math.Max(count, values.Count);
                return count;
            }
        }

        internal void Clear()
        {
            this.series.Clear();
        }
    }

    public delegate void MouseEventHandlerX(object sender, MouseEventArgsX e);

    public class MouseEventArgsX : System.Windows.Forms.MouseEventArgs
    {
        internal MouseEventArgsX(System.Windows.Forms.MouseButtons button, int clicks, int x, int y, int delta, HitType hitType, int series, int point)
            : base(button, clicks, x, y, delta)
        {
            this.HitType = hitType;
            this.Series = series;
            this.Point = point;
        }

        public HitType HitType { get; private set; }

        /// <summary>Series of the point hit, or -1.</summary>
        public int Series { get; private set; }

        /// <summary>Index of the point hit, or -1.</summary>
        public int Point { get; private set; }
    }
}
