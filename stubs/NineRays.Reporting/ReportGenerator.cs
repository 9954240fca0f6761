// Stand-in for NineRays.Reporting.Components.ReportGenerator (NineRays.Reporting.dll): makes a report from its Template and
// DataSources. Prepare() lays the data sources out as pages: per name suffix (as in "Header2", "Rows2") first the header
// object, then the column names, the rows and the totals, then every other source; a new suffix starts a new page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;

namespace NineRays.Reporting.Components
{
    public class ReportGenerator : Component
    {
        private static readonly string[] SectionOrder = { "Header", "ColumnNames", "Rows", "Totals" };

        private ObjectPointerCollection dataSources = new ObjectPointerCollection(new string[0], new object[0]);

        public ReportGenerator()
        {
        }

        public ReportGenerator(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public NineRays.Reporting.DOM.Document Template { get; set; }

        public ObjectPointerCollection DataSources
        {
            get { return this.dataSources; }
            set { this.dataSources = value ?? new ObjectPointerCollection(new string[0], new object[0]); }
        }

        /// <summary>The laid-out report of the last Prepare().</summary>
        internal List<ReportBlock> Blocks { get; private set; }

        /// <summary>Lays the data sources out; throws if there is no Template.</summary>
        public void Prepare()
        {
            if (this.Template == null)
                throw new InvalidOperationException("The report has no template.");
            List<ReportBlock> blocks = new List<ReportBlock>();
            List<string> done = new List<string>();
            List<string> suffixes = new List<string>();
            foreach (string name in this.dataSources.Names)
            {
                string suffix = SuffixOf(name);
                if (suffix != null && !suffixes.Contains(suffix))
                    suffixes.Add(suffix);
            }
            foreach (string suffix in suffixes)
            {
                if (blocks.Count > 0)
                    blocks.Add(ReportBlock.PageBreak());
                string[] columns = null;
                foreach (string section in SectionOrder)
                {
                    string name = this.FindName(section + suffix);
                    if (name == null)
                        continue;
                    done.Add(name);
                    object value = this.dataSources[name];
                    if (section == "ColumnNames")
                    {
                        columns = ToStrings(value as IEnumerable);
                        blocks.Add(ReportBlock.Row(columns, true));
                    }
                    else
                    {
                        this.AddBlocks(blocks, value, section == "Header");
                    }
                }
            }
            foreach (string name in this.dataSources.Names)
                if (!done.Contains(name))
                    this.AddBlocks(blocks, this.dataSources[name], name.StartsWith("Header", StringComparison.OrdinalIgnoreCase));
            this.Blocks = blocks;
        }

        /// <summary>The pages of the prepared report.</summary>
        internal ReportLayout CreateLayout()
        {
            if (this.Blocks == null)
                this.Prepare();
            return new ReportLayout(this.Blocks);
        }

        private string FindName(string wanted)
        {
            foreach (string name in this.dataSources.Names)
                if (string.Equals(name, wanted, StringComparison.OrdinalIgnoreCase))
                    return name;
            return null;
        }

        private static string SuffixOf(string name)
        {
            foreach (string section in SectionOrder)
                if (name.StartsWith(section, StringComparison.OrdinalIgnoreCase))
                    return name.Substring(section.Length);
            return null;
        }

        private void AddBlocks(List<ReportBlock> blocks, object value, bool isHeader)
        {
            if (value == null)
                return;
            if (value is string || value.GetType().IsPrimitive)
            {
                blocks.Add(ReportBlock.Row(new[] { value.ToString() }, isHeader));
                return;
            }
            if (value is Image)
            {
                blocks.Add(ReportBlock.Picture((Image)value));
                return;
            }
            IEnumerable list = value as IEnumerable;
            if (list != null)
            {
                foreach (object row in list)
                    blocks.Add(ReportBlock.Row(CellsOf(row), false));
                return;
            }
            // A single object, e.g. a page header: its texts one per line, then its pictures.
            List<Image> images = new List<Image>();
            bool first = true;
            foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                object part = property.GetValue(value, null);
                if (part is Image)
                    images.Add((Image)part);
                else if (part != null && part.ToString().Length > 0)
                {
                    blocks.Add(ReportBlock.Row(new[] { part.ToString() }, isHeader && first));
                    first = false;
                }
            }
            foreach (Image image in images)
                blocks.Add(ReportBlock.Picture(image));
        }

        /// <summary>
        /// The texts of a row: its shown cells' values in their columns' on-screen order (the order of the callers'
        /// ColumnNames) when it has Cells, its entries when it is a list or pair.
        /// </summary>
        private static string[] CellsOf(object row)
        {
            if (row == null)
                return new string[0];
            if (row is DictionaryEntry)
            {
                DictionaryEntry entry = (DictionaryEntry)row;
                return new[] { Text(entry.Key), Text(entry.Value) };
            }
            if (row is string)
                return new[] { (string)row };
            PropertyInfo cellsProperty = row.GetType().GetProperty("Cells");
            IEnumerable cells = cellsProperty != null ? cellsProperty.GetValue(row, null) as IEnumerable : row as IEnumerable;
            if (cells == null)
                return new[] { row.ToString() };
            List<KeyValuePair<int, string>> texts = new List<KeyValuePair<int, string>>();
            foreach (object cell in cells)
            {
                if (cell == null)
                    continue;
                if (!IsShown(cell))
                    continue;
                PropertyInfo valueProperty = cell.GetType().GetProperty("Value");
                object position = ColumnProperty(cell, "VisibleIndex");
                texts.Add(new KeyValuePair<int, string>(position is int ? (int)position : texts.Count, Text(valueProperty != null ? valueProperty.GetValue(cell, null) : cell)));
            }
            return texts.OrderBy(text => text.Key).Select(text => text.Value).ToArray();
        }

        private static bool IsShown(object cell)
        {
            object visible = ColumnProperty(cell, "Visible");
            return !(visible is bool) || (bool)visible;
        }

        /// <summary>A property of the cell's ParentColumn; null when there is none.</summary>
        private static object ColumnProperty(object cell, string name)
        {
            PropertyInfo column = cell.GetType().GetProperty("ParentColumn");
            object parent = column != null ? column.GetValue(cell, null) : null;
            PropertyInfo property = parent != null ? parent.GetType().GetProperty(name) : null;
            return property != null ? property.GetValue(parent, null) : null;
        }

        private static string[] ToStrings(IEnumerable values)
        {
            List<string> texts = new List<string>();
            if (values != null)
                foreach (object value in values)
                    texts.Add(Text(value));
            return texts.ToArray();
        }

        private static string Text(object value)
        {
            return value != null ? value.ToString() : string.Empty;
        }
    }

    /// <summary>One piece of a laid-out report: a row of texts, a picture or a page break.</summary>
    internal sealed class ReportBlock
    {
        public string[] Cells;
        public bool Bold;
        public Image Image;
        public bool NewPage;

        public static ReportBlock Row(string[] cells, bool bold)
        {
            return new ReportBlock { Cells = cells, Bold = bold };
        }

        public static ReportBlock Picture(Image image)
        {
            return new ReportBlock { Image = image };
        }

        public static ReportBlock PageBreak()
        {
            return new ReportBlock { NewPage = true };
        }
    }

    /// <summary>
    /// Lays report blocks out on pages, top to bottom: rows as equal-width columns, pictures scaled to the page width.
    /// A page is measured in hundredths of an inch (A4, one inch margins), on the screen as on paper.
    /// </summary>
    internal sealed class ReportLayout
    {
        public static readonly Size PageSize = new Size(827, 1169);
        public static readonly Rectangle PageArea = new Rectangle(100, 100, 627, 969);

        private readonly List<ReportBlock> blocks;
        private readonly List<int> pageStarts = new List<int>();

        public ReportLayout(List<ReportBlock> blocks)
        {
            this.blocks = blocks;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.PageUnit = GraphicsUnit.Display;
                int next = 0;
                while (next < blocks.Count)
                {
                    this.pageStarts.Add(next);
                    next = this.Draw(g, PageArea, next, false);
                }
            }
            if (this.pageStarts.Count == 0)
                this.pageStarts.Add(0);
        }

        public int PageCount
        {
            get { return this.pageStarts.Count; }
        }

        /// <summary>Draws page <paramref name="page"/> into <paramref name="area"/> (in hundredths of an inch).</summary>
        public void DrawPage(Graphics g, Rectangle area, int page)
        {
            this.Draw(g, area, this.pageStarts[page], true);
        }

        /// <summary>Draws (or only measures) the blocks from <paramref name="first"/> that fit; returns the first one left.</summary>
        private int Draw(Graphics g, Rectangle area, int first, bool paint)
        {
            float y = area.Top;
            int next = first;
            bool any = false;
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font bold = new Font(font, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                while (next < this.blocks.Count)
                {
                    ReportBlock block = this.blocks[next];
                    if (block.NewPage)
                    {
                        next++;
                        if (any)
                            break;
                        continue;
                    }
                    float height;
                    if (block.Image != null)
                    {
                        float scale = Math.Min(1f, Math.Min(area.Width / (float)block.Image.Width, area.Height * 0.5f / block.Image.Height));
                        height = block.Image.Height * scale;
                        if (any && y + height > area.Bottom)
                            break;
                        if (paint)
                            g.DrawImage(block.Image, area.Left, y, block.Image.Width * scale, height);
                    }
                    else
                    {
                        Font rowFont = block.Bold ? bold : font;
                        height = rowFont.GetHeight(100f) + 2;
                        if (any && y + height > area.Bottom)
                            break;
                        float width = area.Width / (float)Math.Max(1, block.Cells.Length);
                        if (paint)
                            for (int i = 0; i < block.Cells.Length; i++)
                                g.DrawString(block.Cells[i], rowFont, Brushes.Black, new RectangleF(area.Left + i * width, y, width, height), format);
                    }
                    y += height + 2;
                    any = true;
                    next++;
                }
            }
            return next;
        }
    }

    /// <summary>Prints the pages of a report layout.</summary>
    internal sealed class ReportPrintDocument : PrintDocument
    {
        private readonly ReportLayout layout;
        private int page;

        public ReportPrintDocument(ReportLayout layout)
        {
            this.layout = layout;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            this.page = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Printer graphics work in hundredths of an inch, like the layout. Mono (libgdiplus) draws
            // text on them only right in points (else 100/72 too large and too far out, or not at all
            // in a low rectangle), so the page is drawn in points, scaled to hundredths of an inch.
            GraphicsState state = e.Graphics.Save();
            e.Graphics.PageUnit = GraphicsUnit.Point;
            e.Graphics.ScaleTransform(72f / 100f, 72f / 100f);
            this.layout.DrawPage(e.Graphics, e.MarginBounds, this.page++);
            e.Graphics.Restore(state);
            e.HasMorePages = this.page < this.layout.PageCount;
        }
    }
}
