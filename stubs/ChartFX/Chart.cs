// Stand-in for SoftwareFX.ChartFX.Chart (ChartFX.dll): a chart control. It keeps what the program gives it (values per
// series and point, start and X values, point labels, titles, axis settings, colours) and draws it as a line, area, bar,
// Gantt or pie chart; MouseDown tells which point or point label was hit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SoftwareFX.ChartFX.Base;
using SoftwareFX.ChartFX.GalleryObj;

namespace SoftwareFX.ChartFX
{
    public class Chart : Control
    {
        /// <summary>A value that is not drawn.</summary>
        public const double Hidden = 1e108;

        private static readonly Color[] Palette =
        {
            Color.FromArgb(0, 102, 204), Color.FromArgb(204, 51, 0), Color.FromArgb(0, 153, 51), Color.FromArgb(255, 153, 0),
            Color.FromArgb(153, 51, 153), Color.FromArgb(0, 153, 153), Color.FromArgb(204, 0, 102), Color.FromArgb(102, 102, 0),
            Color.FromArgb(51, 51, 153), Color.FromArgb(153, 102, 51), Color.FromArgb(102, 153, 255), Color.FromArgb(255, 102, 102)
        };

        private readonly ChartValues values;
        private readonly ChartValues iniValues;
        private readonly ChartValues xValues;
        private readonly LegendCollection legend = new LegendCollection();
        private readonly SeriesAttributesCollection series = new SeriesAttributesCollection();
        private readonly PointAttributesCollection points = new PointAttributesCollection();
        private readonly TitleDockableCollection titles = new TitleDockableCollection();
        private readonly Axis axisX = new Axis();
        private readonly Axis axisY = new Axis();
        private readonly LegendBox serLegBoxObj = new LegendBox();
        private readonly LegendBox legendBoxObj = new LegendBox();
        private readonly UserLegendBox userLegendBoxObj = new UserLegendBox();
        private readonly Highlight highlight = new Highlight();
        private readonly DataSourceSettings dataSourceSettings;
        private readonly Pie pie = new Pie();
        private readonly List<Hit> hits = new List<Hit>();
        private string noDataText = string.Empty;
        private int openSeries;
        private int volume = 80;

        public Chart()
        {
            this.values = new ChartValues();
            this.iniValues = new ChartValues();
            this.xValues = new ChartValues();
            this.dataSourceSettings = new DataSourceSettings(this);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.Gallery = Gallery.Lines;
            this.MarkerShape = MarkerShape.Box;
            this.TipMask = string.Empty;
            this.PointLabelMask = "%v";
        }

        public new event MouseEventHandlerX MouseDown;

        public ChartValues Value
        {
            get { return this.values; }
        }

        /// <summary>Start values (a Gantt bar runs from its IniValue to its Value).</summary>
        public ChartValues IniValue
        {
            get { return this.iniValues; }
        }

        /// <summary>X values; when set, points are placed by them instead of one per category.</summary>
        public ChartValues XValue
        {
            get { return this.xValues; }
        }

        public LegendCollection Legend
        {
            get { return this.legend; }
        }

        public SeriesAttributesCollection Series
        {
            get { return this.series; }
        }

        public PointAttributesCollection Point
        {
            get { return this.points; }
        }

        public TitleDockableCollection Titles
        {
            get { return this.titles; }
        }

        public Axis AxisX
        {
            get { return this.axisX; }
        }

        public Axis AxisY
        {
            get { return this.axisY; }
        }

        public Gallery Gallery { get; set; }

        /// <summary>The settings of the pie gallery (the only gallery with settings of its own here).</summary>
        public object GalleryObj
        {
            get { return this.pie; }
        }

        public Stacked Stacked { get; set; }

        public ChartGrid Grid { get; set; }

        /// <summary>Each point of a series gets its own colour.</summary>
        public bool MultipleColors { get; set; }

        /// <summary>Width of bars in percent of the room they have.</summary>
        public int Volume
        {
            get { return this.volume; }
            set { this.volume = Math.Max(1, Math.Min(100, value)); }
        }

        /// <summary>
        /// Only stored: this stub always draws a flat chart, unlike ChartFX, which draws the chart
        /// in 3D when this is set.
        /// </summary>
        public bool Chart3D { get; set; }

        public bool Border { get; set; }

        public BorderEffect BorderEffect { get; set; }

        public Scheme Scheme { get; set; }

        public MarkerShape MarkerShape { get; set; }

        /// <summary>
        /// Only stored: this stub never shows tooltips, unlike ChartFX, which uses this mask for
        /// the text of a point's tooltip.
        /// </summary>
        public string TipMask { get; set; }

        /// <summary>Values are written at the points.</summary>
        public bool PointLabels { get; set; }

        /// <summary>Text of a point label: %v value, %L point label, %s series legend, %p percent of the series total, %% a percent sign.</summary>
        public string PointLabelMask { get; set; }

        /// <summary>
        /// Only stored: this stub offers no zooming, unlike ChartFX, which lets the user zoom into
        /// the chart when this is set.
        /// </summary>
        public bool Zoom { get; set; }

        /// <summary>
        /// Only stored: this stub never shows a context menu, unlike ChartFX, which shows its own
        /// menus on a right click when this is set.
        /// </summary>
        public bool ContextMenus { get; set; }

        public Highlight Highlight
        {
            get { return this.highlight; }
        }

        public IBackground BackObject { get; set; }

        public IBackground InsideBackObject { get; set; }

        /// <summary>A box naming the series, with their colours.</summary>
        public bool SerLegBox { get; set; }

        public LegendBox SerLegBoxObj
        {
            get { return this.serLegBoxObj; }
        }

        public LegendBox LegendBoxObj
        {
            get { return this.legendBoxObj; }
        }

        /// <summary>A box with the entries of UserLegendBoxObj.</summary>
        public bool UserLegendBox { get; set; }

        public UserLegendBox UserLegendBoxObj
        {
            get { return this.userLegendBoxObj; }
        }

        public DataSourceSettings DataSourceSettings
        {
            get { return this.dataSourceSettings; }
        }

        /// <summary>Starts writing an array; for values, <paramref name="nSeries"/> series (nPoints -1: any number of points).</summary>
        public void OpenData(COD cod, int nSeries, int nPoints)
        {
            switch (cod)
            {
                case COD.Values:
                    this.values.Clear();
                    this.openSeries = Math.Max(0, nSeries);
                    break;
                case COD.IniValues:
                    this.iniValues.Clear();
                    break;
                case COD.XValues:
                    this.xValues.Clear();
                    break;
                case COD.Legend:
                    this.legend.Clear();
                    break;
                case COD.Points:
                    this.points.Clear();
                    break;
            }
        }

        /// <summary>Ends writing an array and shows the data.</summary>
        public void CloseData(COD cod)
        {
            this.Invalidate();
        }

        public void ClearData(ClearDataFlag flags)
        {
            if ((flags & ClearDataFlag.Values) != 0)
            {
                this.values.Clear();
                this.iniValues.Clear();
                this.xValues.Clear();
                this.openSeries = 0;
            }
            if ((flags & ClearDataFlag.Data) == ClearDataFlag.Data)
                this.legend.Clear();
            if ((flags & ClearDataFlag.Series) != 0)
                this.series.Clear();
            if ((flags & ClearDataFlag.Points) != 0)
                this.points.Clear();
            if ((flags & ClearDataFlag.Titles) != 0)
                this.titles.Clear();
            this.Invalidate();
        }

        /// <summary>Forgets the series settings (legend texts, galleries, stacking).</summary>
        public void ResetSeries()
        {
            this.series.Clear();
            this.Invalidate();
        }

        /// <summary>Sets the text shown in place of the chart when it has no data.</summary>
        public void SetMessageText(string message, string text)
        {
            if (message == MessageText.NoData.ToString())
                this.noDataText = text ?? string.Empty;
        }

        /// <summary>Writes the chart as a picture: FileFormat.Bmp as a bitmap, FileFormat.Emf as a PNG picture.</summary>
        public void Export(FileFormat format, Stream stream)
        {
            int width = Math.Max(1, this.Width);
            int height = Math.Max(1, this.Height);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    this.Draw(g, new Rectangle(0, 0, width, height));
                // ChartFX writes a Windows metafile for FileFormat.Emf; this stub writes PNG bytes
                // instead, so the stream never holds a metafile.
                bitmap.Save(stream, format == FileFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Png);
            }
        }

        /// <summary>Takes the series and point labels of a data provider as the chart's values.</summary>
        internal void Load(IDataProvider provider)
        {
            this.values.Clear();
            this.iniValues.Clear();
            this.xValues.Clear();
            this.legend.Clear();
            this.openSeries = provider.SeriesCount;
            int pointCount = provider.PointCount;
            for (int s = 0; s < provider.SeriesCount; s++)
            {
                for (int p = 0; p < pointCount; p++)
                {
                    double value = provider.GetValue(s, p);
                    this.values[s, p] = double.IsNaN(value) ? Hidden : value;
                }
            }
            for (int p = 0; p < pointCount; p++)
            {
                string label = provider.GetLabel(p);
                if (label != null)
                    this.legend[p] = label;
            }
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.Draw(e.Graphics, this.ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            HitType type = HitType.None;
            int hitSeries = -1;
            int hitPoint = -1;
            // Labels are drawn last, so they are tested first.
            for (int i = this.hits.Count - 1; i >= 0; i--)
            {
                if (this.hits[i].Bounds.Contains(e.Location))
                {
                    type = this.hits[i].Type;
                    hitSeries = this.hits[i].Series;
                    hitPoint = this.hits[i].Point;
                    break;
                }
            }
            MouseEventHandlerX handler = this.MouseDown;
            if (handler != null)
                handler(this, new MouseEventArgsX(e.Button, e.Clicks, e.X, e.Y, e.Delta, type, hitSeries, hitPoint));
        }

        private int SeriesCount
        {
            get { return Math.Max(this.openSeries, Math.Max(this.values.SeriesCount, this.iniValues.SeriesCount)); }
        }

        private int PointCount
        {
            get { return Math.Max(this.values.PointCount, this.iniValues.PointCount); }
        }

        private static bool IsShown(double value)
        {
            return !double.IsNaN(value) && !double.IsInfinity(value) && Math.Abs(value) < Hidden / 10;
        }

        private Gallery GalleryOf(int s)
        {
            SeriesAttributes attributes = this.series.Find(s);
            return attributes != null && attributes.OwnGallery.HasValue ? attributes.OwnGallery.Value : this.Gallery;
        }

        private Color ColorOf(int s, int p)
        {
            Color color = this.points.ColorOf(s, p);
            if (!color.IsEmpty)
                return color;
            return Palette[(this.MultipleColors ? p : s) % Palette.Length];
        }

        /// <summary>Colour of a series as a whole (its line and legend entry).</summary>
        private Color SeriesColor(int s)
        {
            Color color = this.points.ColorOf(s, 0);
            return !color.IsEmpty && !this.MultipleColors ? color : Palette[s % Palette.Length];
        }

        private string LabelOf(int p)
        {
            string label = this.legend[p];
            return label ?? (p + 1).ToString();
        }

        private string PointLabelText(int s, int p, double value)
        {
            double total = 0;
            for (int i = 0; i < this.PointCount; i++)
                if (IsShown(this.values[s, i]))
                    total += Math.Abs(this.values[s, i]);
            SeriesAttributes attributes = this.series.Find(s);
            string mask = string.IsNullOrEmpty(this.PointLabelMask) ? "%v" : this.PointLabelMask;
            return mask.Replace("%%", "\u0001")
                .Replace("%v", this.axisY.LabelsFormat.ToText(value))
                .Replace("%L", this.legend[p] ?? string.Empty)
                .Replace("%s", attributes != null ? attributes.Legend : string.Empty)
                .Replace("%p", total > 0 ? (Math.Abs(value) * 100 / total).ToString("0.#") : "0")
                .Replace("\\n", "\n")
                .Replace("\u0001", "%");
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            this.hits.Clear();
            if (bounds.Width < 10 || bounds.Height < 10)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (this.BackObject != null)
                this.BackObject.Paint(g, bounds);
            else
                using (SolidBrush back = new SolidBrush(this.BackColor))
                    g.FillRectangle(back, bounds);
            if (this.Border)
            {
                Border3DStyle style = this.BorderEffect == BorderEffect.Raised ? Border3DStyle.Raised
                    : this.BorderEffect == BorderEffect.Etched ? Border3DStyle.Etched
                    : this.BorderEffect == BorderEffect.Emboss ? Border3DStyle.Bump : Border3DStyle.Flat;
                ControlPaint.DrawBorder3D(g, bounds, style);
            }

            Rectangle area = Rectangle.Inflate(bounds, -8, -6);
            foreach (TitleDockable title in this.titles.All)
            {
                if (title.Text.Length == 0)
                    continue;
                Size size = TextRenderer.MeasureText(g, title.Text, title.Font);
                TextRenderer.DrawText(g, title.Text, title.Font, new Rectangle(area.X, area.Y, area.Width, size.Height), title.TextColor, TextFormatFlags.HorizontalCenter);
                area.Y += size.Height + 2;
                area.Height -= size.Height + 2;
            }

            area = this.DrawLegendBoxes(g, area);

            if (this.PointCount == 0 || this.SeriesCount == 0)
            {
                if (this.noDataText.Length > 0)
                    TextRenderer.DrawText(g, this.noDataText, this.Font, area, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            if (this.Gallery == Gallery.Pie)
                this.DrawPie(g, area);
            else
                this.DrawPlot(g, area);
        }

        private Rectangle DrawLegendBoxes(Graphics g, Rectangle area)
        {
            List<KeyValuePair<string, Color>> entries = new List<KeyValuePair<string, Color>>();
            if (this.SerLegBox)
            {
                for (int s = 0; s < this.SeriesCount; s++)
                {
                    SeriesAttributes attributes = this.series.Find(s);
                    if (attributes != null && attributes.Legend.Length > 0)
                        entries.Add(new KeyValuePair<string, Color>(attributes.Legend, this.SeriesColor(s)));
                }
            }
            if (this.UserLegendBox || this.userLegendBoxObj.Item.All.Count > 0)
                foreach (UserLegendBoxItem item in this.userLegendBoxObj.Item.All)
                    entries.Add(new KeyValuePair<string, Color>(item.Label, item.Color));
            if (entries.Count == 0)
                return area;

            int width = 0;
            int lineHeight = this.Font.Height + 2;
            foreach (KeyValuePair<string, Color> entry in entries)
                width = Math.Max(width, TextRenderer.MeasureText(g, entry.Key, this.Font).Width);
            width = Math.Min(width + lineHeight + 8, area.Width / 3);
            Rectangle box = new Rectangle(area.Right - width, area.Y, width, Math.Min(area.Height, entries.Count * lineHeight + 4));
            using (SolidBrush back = new SolidBrush(Color.FromArgb(230, Color.White)))
                g.FillRectangle(back, box);
            g.DrawRectangle(Pens.Gray, box);
            int y = box.Y + 2;
            foreach (KeyValuePair<string, Color> entry in entries)
            {
                Rectangle marker = new Rectangle(box.X + 4, y + 2, lineHeight - 6, lineHeight - 6);
                using (SolidBrush brush = new SolidBrush(entry.Value))
                    g.FillRectangle(brush, marker);
                g.DrawRectangle(Pens.Black, marker);
                TextRenderer.DrawText(g, entry.Key, this.Font, new Rectangle(marker.Right + 4, y, box.Right - marker.Right - 6, lineHeight), this.ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                y += lineHeight;
            }
            area.Width -= width + 6;
            return area;
        }

        private void DrawPie(Graphics g, Rectangle area)
        {
            double total = 0;
            int count = this.PointCount;
            for (int p = 0; p < count; p++)
                if (IsShown(this.values[0, p]) && this.values[0, p] > 0)
                    total += this.values[0, p];
            if (total <= 0)
                return;
            int side = Math.Min(area.Width, area.Height) - 40;
            if (side < 10)
                return;
            Rectangle circle = new Rectangle(area.X + (area.Width - side) / 2, area.Y + (area.Height - side) / 2, side, side);
            if (this.pie.Shadows)
                using (SolidBrush shadow = new SolidBrush(Color.FromArgb(60, Color.Black)))
                    g.FillEllipse(shadow, new Rectangle(circle.X + 4, circle.Y + 4, side, side));
            float start = -90f;
            for (int p = 0; p < count; p++)
            {
                double value = this.values[0, p];
                if (!IsShown(value) || value <= 0)
                    continue;
                float sweep = (float)(value / total * 360.0);
                using (SolidBrush brush = new SolidBrush(this.ColorOf(0, p)))
                    g.FillPie(brush, circle, start, sweep);
                g.DrawPie(Pens.White, circle, start, sweep);
                double middle = (start + sweep / 2) * Math.PI / 180;
                PointF centre = new PointF(circle.X + side / 2f, circle.Y + side / 2f);
                float reach = this.pie.LabelsInside ? side * 0.3f : side * 0.5f + 14;
                PointF at = new PointF(centre.X + (float)Math.Cos(middle) * reach, centre.Y + (float)Math.Sin(middle) * reach);
                this.hits.Add(new Hit(Rectangle.Round(new RectangleF(at.X - 6, at.Y - 6, 12, 12)), HitType.Point, 0, p));
                if (this.PointLabels && value * 100 / total >= this.pie.MinPercentage)
                    this.DrawPointLabel(g, this.PointLabelText(0, p, value), at, 0, p);
                start += sweep;
            }
        }

        private void DrawPointLabel(Graphics g, string text, PointF at, int s, int p)
        {
            Size size = TextRenderer.MeasureText(g, text, this.Font);
            Rectangle bounds = new Rectangle((int)(at.X - size.Width / 2f), (int)(at.Y - size.Height / 2f), size.Width, size.Height);
            TextRenderer.DrawText(g, text, this.Font, bounds, this.ForeColor, TextFormatFlags.HorizontalCenter);
            this.hits.Add(new Hit(bounds, HitType.PointLabel, s, p));
        }

        /// <summary>Scale of an axis: lowest and highest value and label step.</summary>
        private struct Scale
        {
            public double Min;
            public double Max;
            public double Step;

            public double Span
            {
                get { return this.Max - this.Min; }
            }
        }

        private static Scale MakeScale(Axis axis, double low, double high)
        {
            Scale scale = new Scale();
            if (low > high)
            {
                low = 0;
                high = 1;
            }
            if (low == high)
            {
                low -= 1;
                high += 1;
            }
            double rough = (high - low) / 8;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double nice = rough / magnitude < 1.5 ? 1 : rough / magnitude < 3 ? 2 : rough / magnitude < 7 ? 5 : 10;
            double step = nice * magnitude;
            scale.Min = axis.FixedMin || !axis.AutoScale ? axis.Min : Math.Floor(low / step) * step;
            scale.Max = axis.FixedMax || !axis.AutoScale ? axis.Max : Math.Ceiling(high / step) * step;
            if (scale.Max <= scale.Min)
                scale.Max = scale.Min + step;
            scale.Step = axis.Step > 0 ? axis.Step : step;
            if (scale.Span / scale.Step > 50)
                scale.Step = scale.Span / 10;
            return scale;
        }

        private void DrawPlot(Graphics g, Rectangle area)
        {
            int seriesCount = this.SeriesCount;
            int pointCount = this.PointCount;
            bool gantt = this.Gallery == Gallery.Gantt;
            bool stacked = this.Stacked == Stacked.Normal;
            bool xy = !gantt && this.xValues.PointCount > 0;

            // Value range.
            double low = double.MaxValue;
            double high = double.MinValue;
            for (int p = 0; p < pointCount; p++)
            {
                double positive = 0;
                double negative = 0;
                for (int s = 0; s < seriesCount; s++)
                {
                    double value = this.values[s, p];
                    if (!IsShown(value))
                        continue;
                    if (stacked && this.GalleryOf(s) == Gallery.Bar)
                    {
                        if (value >= 0) positive += value; else negative += value;
                        value = value >= 0 ? positive : negative;
                    }
                    low = Math.Min(low, value);
                    high = Math.Max(high, value);
                    double start = this.iniValues[s, p];
                    if (gantt && IsShown(start))
                        low = Math.Min(low, start);
                }
            }
            if (low == double.MaxValue)
            {
                low = 0;
                high = 1;
            }
            if (!gantt && this.Gallery != Gallery.Lines)
            {
                low = Math.Min(0, low);
                high = Math.Max(0, high);
            }
            Scale valueScale = MakeScale(this.axisY, low, high);

            Scale xScale = new Scale();
            if (xy)
            {
                double xLow = double.MaxValue;
                double xHigh = double.MinValue;
                for (int s = 0; s < this.xValues.SeriesCount; s++)
                    for (int p = 0; p < pointCount; p++)
                        if (IsShown(this.xValues[s, p]))
                        {
                            xLow = Math.Min(xLow, this.xValues[s, p]);
                            xHigh = Math.Max(xHigh, this.xValues[s, p]);
                        }
                if (xLow == double.MaxValue)
                    xy = false;
                else
                    xScale = MakeScale(this.axisX, xLow, xHigh);
            }

            // Room for titles and labels.
            Font font = this.Font;
            int textHeight = font.Height;
            int valueLabelWidth = 0;
            for (double v = valueScale.Min; v <= valueScale.Max + valueScale.Step / 2; v += valueScale.Step)
                valueLabelWidth = Math.Max(valueLabelWidth, TextRenderer.MeasureText(g, this.axisY.LabelsFormat.ToText(v), font).Width);
            int categoryLabelWidth = 0;
            for (int p = 0; p < pointCount; p++)
                categoryLabelWidth = Math.Max(categoryLabelWidth, TextRenderer.MeasureText(g, this.LabelOf(p), font).Width);

            Rectangle plot = area;
            int left = (gantt ? categoryLabelWidth : valueLabelWidth) + 8;
            if (this.axisY.Title.Text.Length > 0 && !gantt || this.axisX.Title.Text.Length > 0 && gantt)
                left += textHeight + 4;
            int bottom = textHeight + 8;
            if (!gantt && !xy && this.axisX.LabelAngle != 0)
                bottom = Math.Max(bottom, (int)(categoryLabelWidth * Math.Abs(Math.Sin(this.axisX.LabelAngle * Math.PI / 180))) + textHeight + 8);
            if (this.axisX.Staggered)
                bottom += textHeight;
            if (this.axisX.Title.Text.Length > 0 && !gantt || this.axisY.Title.Text.Length > 0 && gantt)
                bottom += textHeight + 4;
            plot = new Rectangle(area.X + left, area.Y + textHeight / 2, Math.Max(1, area.Width - left - 10), Math.Max(1, area.Height - bottom - textHeight / 2));

            if (this.InsideBackObject != null)
                this.InsideBackObject.Paint(g, plot);

            // Position of a value, along the value axis (vertical, or horizontal for Gantt).
            Func<double, float> valuePos = delegate(double v)
            {
                double share = (v - valueScale.Min) / valueScale.Span;
                return gantt ? (float)(plot.Left + share * plot.Width) : (float)(plot.Bottom - share * plot.Height);
            };
            float slot = (gantt ? plot.Height : plot.Width) / (float)Math.Max(1, pointCount);
            Func<int, int, float> categoryPos = delegate(int s, int p)
            {
                if (xy)
                {
                    double x = IsShown(this.xValues[s < this.xValues.SeriesCount ? s : 0, p]) ? this.xValues[s < this.xValues.SeriesCount ? s : 0, p] : xScale.Min;
                    return (float)(plot.Left + (x - xScale.Min) / xScale.Span * plot.Width);
                }
                return gantt ? plot.Top + slot * (p + 0.5f) : plot.Left + slot * (p + 0.5f);
            };

            using (Pen gridPen = new Pen(this.axisY.Grid.Color) { DashStyle = this.axisY.Grid.Style })
            using (Pen axisXPen = new Pen(this.axisX.Line.Color))
            using (Pen axisYPen = new Pen(this.axisY.Line.Color))
            using (SolidBrush text = new SolidBrush(this.ForeColor))
            {
                // Value axis: grid lines and labels (every n-th label where they would overlap).
                float tickDistance = Math.Abs(valuePos(valueScale.Min + valueScale.Step) - valuePos(valueScale.Min));
                int labelEvery = Math.Max(1, (int)Math.Ceiling(((gantt ? valueLabelWidth : textHeight) + 4) / Math.Max(1f, tickDistance)));
                int tick = 0;
                for (double v = valueScale.Min; v <= valueScale.Max + valueScale.Step / 1000; v += valueScale.Step, tick++)
                {
                    float pos = valuePos(v);
                    string label = tick % labelEvery == 0 ? this.axisY.LabelsFormat.ToText(v) : string.Empty;
                    Size size = TextRenderer.MeasureText(g, label, font);
                    if (gantt)
                    {
                        if ((this.Grid & ChartGrid.Vertical) != 0 || (this.Grid & ChartGrid.Horz) != 0)
                            g.DrawLine(gridPen, pos, plot.Top, pos, plot.Bottom);
                        TextRenderer.DrawText(g, label, font, new Point((int)pos - size.Width / 2, plot.Bottom + 3), this.ForeColor);
                    }
                    else
                    {
                        if ((this.Grid & ChartGrid.Horz) != 0)
                            g.DrawLine(gridPen, plot.Left, pos, plot.Right, pos);
                        TextRenderer.DrawText(g, label, font, new Point(plot.Left - size.Width - 4, (int)pos - size.Height / 2), this.ForeColor);
                    }
                }

                // Category axis (or X values): labels.
                if (xy)
                {
                    for (double x = xScale.Min; x <= xScale.Max + xScale.Step / 1000; x += xScale.Step)
                    {
                        float pos = (float)(plot.Left + (x - xScale.Min) / xScale.Span * plot.Width);
                        if ((this.Grid & ChartGrid.Vertical) != 0)
                            g.DrawLine(gridPen, pos, plot.Top, pos, plot.Bottom);
                        string label = this.axisX.LabelsFormat.ToText(x);
                        Size size = TextRenderer.MeasureText(g, label, font);
                        TextRenderer.DrawText(g, label, font, new Point((int)pos - size.Width / 2, plot.Bottom + 3), this.ForeColor);
                    }
                }
                else
                {
                    int every = gantt ? Math.Max(1, (int)Math.Ceiling(textHeight / Math.Max(1f, slot)))
                        : this.axisX.LabelAngle != 0 || this.axisX.Staggered ? Math.Max(1, (int)Math.Ceiling(textHeight / Math.Max(1f, slot)))
                        : Math.Max(1, (int)Math.Ceiling((categoryLabelWidth + 4) / Math.Max(1f, slot)));
                    for (int p = 0; p < pointCount; p += every)
                    {
                        string label = this.LabelOf(p);
                        float pos = categoryPos(0, p);
                        Size size = TextRenderer.MeasureText(g, label, font);
                        if (gantt)
                        {
                            TextRenderer.DrawText(g, label, font, new Point(plot.Left - size.Width - 4, (int)pos - size.Height / 2), this.ForeColor);
                        }
                        else if (this.axisX.LabelAngle != 0)
                        {
                            GraphicsState state = g.Save();
                            g.TranslateTransform(pos, plot.Bottom + 4);
                            g.RotateTransform(-this.axisX.LabelAngle);
                            g.DrawString(label, font, text, -size.Width, 0);
                            g.Restore(state);
                        }
                        else
                        {
                            int y = plot.Bottom + 3 + (this.axisX.Staggered && p / every % 2 == 1 ? textHeight : 0);
                            TextRenderer.DrawText(g, label, font, new Point((int)pos - size.Width / 2, y), this.ForeColor);
                        }
                    }
                }

                // Axis lines.
                g.DrawLine(gantt ? axisYPen : axisXPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(gantt ? axisXPen : axisYPen, plot.Left, plot.Top, plot.Left, plot.Bottom);

                // Axis titles: the category axis title along the bottom (left for Gantt), the value axis title the other way.
                Title bottomTitle = gantt ? this.axisY.Title : this.axisX.Title;
                Title sideTitle = gantt ? this.axisX.Title : this.axisY.Title;
                if (bottomTitle.Text.Length > 0)
                {
                    Rectangle titleBounds = new Rectangle(plot.Left, area.Bottom - textHeight - 2, plot.Width, textHeight + 2);
                    TextRenderer.DrawText(g, bottomTitle.Text, bottomTitle.Font, titleBounds, bottomTitle.TextColor, TextFormatFlags.HorizontalCenter);
                }
                if (sideTitle.Text.Length > 0)
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(area.Left, plot.Top + plot.Height / 2f);
                    g.RotateTransform(-90);
                    using (SolidBrush brush = new SolidBrush(sideTitle.TextColor))
                    using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                        g.DrawString(sideTitle.Text, sideTitle.Font, brush, 0, 0, format);
                    g.Restore(state);
                }
            }

            // The series.
            GraphicsState clip = g.Save();
            g.SetClip(Rectangle.Inflate(plot, 1, 1));
            List<int> barSeries = new List<int>();
            for (int s = 0; s < seriesCount; s++)
                if (this.GalleryOf(s) == Gallery.Bar)
                    barSeries.Add(s);
            float zero = valuePos(Math.Max(valueScale.Min, Math.Min(valueScale.Max, 0)));
            double[] positiveTops = new double[pointCount];
            double[] negativeTops = new double[pointCount];
            List<KeyValuePair<PointF, int[]>> labels = new List<KeyValuePair<PointF, int[]>>();
            for (int s = 0; s < seriesCount; s++)
            {
                Gallery gallery = this.GalleryOf(s);
                if (gallery == Gallery.Gantt || gantt)
                {
                    float thickness = slot * this.volume / 100f;
                    for (int p = 0; p < pointCount; p++)
                    {
                        double end = this.values[s, p];
                        if (!IsShown(end))
                            continue;
                        double start = IsShown(this.iniValues[s, p]) ? this.iniValues[s, p] : valueScale.Min;
                        float x1 = valuePos(Math.Min(start, end));
                        float x2 = valuePos(Math.Max(start, end));
                        float y = categoryPos(s, p) - thickness / 2 + (seriesCount > 1 ? thickness / seriesCount * s : 0);
                        RectangleF bar = new RectangleF(x1, y, Math.Max(1, x2 - x1), seriesCount > 1 ? thickness / seriesCount : thickness);
                        this.FillBar(g, bar, this.ColorOf(s, p), s, p);
                        labels.Add(new KeyValuePair<PointF, int[]>(new PointF(bar.Right + 12, bar.Y + bar.Height / 2), new[] { s, p }));
                    }
                }
                else if (gallery == Gallery.Bar)
                {
                    int place = barSeries.IndexOf(s);
                    int places = stacked ? 1 : barSeries.Count;
                    float width = slot * this.volume / 100f / places;
                    for (int p = 0; p < pointCount; p++)
                    {
                        double value = this.values[s, p];
                        if (!IsShown(value))
                            continue;
                        float x = categoryPos(s, p) - slot * this.volume / 200f + (stacked ? 0 : width * place);
                        float y1;
                        float y2;
                        if (stacked)
                        {
                            double[] tops = value >= 0 ? positiveTops : negativeTops;
                            y1 = valuePos(tops[p]);
                            tops[p] += value;
                            y2 = valuePos(tops[p]);
                        }
                        else
                        {
                            y1 = zero;
                            y2 = valuePos(value);
                        }
                        RectangleF bar = new RectangleF(x, Math.Min(y1, y2), Math.Max(1, width - 1), Math.Max(1, Math.Abs(y2 - y1)));
                        this.FillBar(g, bar, this.ColorOf(s, p), s, p);
                        labels.Add(new KeyValuePair<PointF, int[]>(new PointF(bar.X + bar.Width / 2, bar.Y - this.Font.Height / 2f - 1), new[] { s, p }));
                    }
                }
                else
                {
                    Color color = this.SeriesColor(s);
                    List<PointF> run = new List<PointF>();
                    Action flush = delegate
                    {
                        if (run.Count == 0)
                            return;
                        if (gallery == Gallery.Area && run.Count > 1)
                        {
                            List<PointF> shape = new List<PointF>(run);
                            shape.Add(new PointF(run[run.Count - 1].X, zero));
                            shape.Add(new PointF(run[0].X, zero));
                            using (SolidBrush brush = new SolidBrush(Color.FromArgb(160, color)))
                                g.FillPolygon(brush, shape.ToArray());
                        }
                        if (run.Count > 1)
                            using (Pen pen = new Pen(color, 2f))
                                g.DrawLines(pen, run.ToArray());
                        run.Clear();
                    };
                    for (int p = 0; p < pointCount; p++)
                    {
                        double value = this.values[s, p];
                        if (!IsShown(value) || xy && !IsShown(this.xValues[s < this.xValues.SeriesCount ? s : 0, p]))
                        {
                            flush();
                            continue;
                        }
                        PointF at = new PointF(categoryPos(s, p), valuePos(value));
                        run.Add(at);
                        Rectangle marker = Rectangle.Round(new RectangleF(at.X - 3, at.Y - 3, 6, 6));
                        // Any shape other than None is drawn as a filled square here, unlike
                        // ChartFX, which draws the chosen marker shape.
                        if (this.MarkerShape != MarkerShape.None)
                            using (SolidBrush brush = new SolidBrush(this.ColorOf(s, p)))
                                g.FillRectangle(brush, marker);
                        this.hits.Add(new Hit(Rectangle.Inflate(marker, 2, 2), HitType.Point, s, p));
                        labels.Add(new KeyValuePair<PointF, int[]>(new PointF(at.X, at.Y - this.Font.Height), new[] { s, p }));
                    }
                    flush();
                }
            }
            g.Restore(clip);

            // Point labels, which MouseDown reports as HitType.PointLabel.
            if (this.PointLabels)
                foreach (KeyValuePair<PointF, int[]> label in labels)
                    this.DrawPointLabel(g, this.PointLabelText(label.Value[0], label.Value[1], this.values[label.Value[0], label.Value[1]]), label.Key, label.Value[0], label.Value[1]);
        }

        private void FillBar(Graphics g, RectangleF bar, Color color, int s, int p)
        {
            using (SolidBrush brush = new SolidBrush(color))
                g.FillRectangle(brush, bar);
            g.DrawRectangle(Pens.DimGray, bar.X, bar.Y, bar.Width, bar.Height);
            this.hits.Add(new Hit(Rectangle.Round(bar), HitType.Point, s, p));
        }

        /// <summary>A drawn part that MouseDown can hit.</summary>
        private struct Hit
        {
            public readonly Rectangle Bounds;
            public readonly HitType Type;
            public readonly int Series;
            public readonly int Point;

            public Hit(Rectangle bounds, HitType type, int series, int point)
            {
                this.Bounds = bounds;
                this.Type = type;
                this.Series = series;
                this.Point = point;
            }
        }
    }
}
