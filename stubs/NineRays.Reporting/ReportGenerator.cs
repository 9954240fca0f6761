// Stand-in for NineRays.Reporting.Components.ReportGenerator (NineRays.Reporting.dll): makes a report from its Template and
// DataSources. Prepare() lays the data sources out as pages: per name suffix (as in "Header2", "Rows2") first the header
// object, then the column names, the rows and the totals, then every other source; a new suffix starts a new page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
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

        /// <summary>A document that prints the prepared report.</summary>
        internal PrintDocument CreatePrintDocument()
        {
            if (this.Blocks == null)
                this.Prepare();
            return new ReportPrintDocument(this.Blocks);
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

        /// <summary>The texts of a row: its shown cells' values when it has Cells, its entries when it is a list or pair.</summary>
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
            List<string> texts = new List<string>();
            foreach (object cell in cells)
            {
                if (cell == null)
                    continue;
                if (!IsShown(cell))
                    continue;
                PropertyInfo valueProperty = cell.GetType().GetProperty("Value");
                texts.Add(Text(valueProperty != null ? valueProperty.GetValue(cell, null) : cell));
            }
            return texts.ToArray();
        }

        private static bool IsShown(object cell)
        {
            PropertyInfo column = cell.GetType().GetProperty("ParentColumn");
            object parent = column != null ? column.GetValue(cell, null) : null;
            PropertyInfo visible = parent != null ? parent.GetType().GetProperty("Visible") : null;
            return visible == null || !(visible.GetValue(parent, null) is bool) || (bool)visible.GetValue(parent, null);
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

    /// <summary>Prints report blocks top to bottom, rows as equal-width columns, starting new pages as needed.</summary>
    internal sealed class ReportPrintDocument : PrintDocument
    {
        private readonly List<ReportBlock> blocks;
        private int next;

        public ReportPrintDocument(List<ReportBlock> blocks)
        {
            this.blocks = blocks;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            this.next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Rectangle area = e.MarginBounds;
            float y = area.Top;
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                bool any = false;
                while (this.next < this.blocks.Count)
                {
                    ReportBlock block = this.blocks[this.next];
                    if (block.NewPage)
                    {
                        this.next++;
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
                        e.Graphics.DrawImage(block.Image, area.Left, y, block.Image.Width * scale, height);
                    }
                    else
                    {
                        Font rowFont = block.Bold ? bold : font;
                        height = rowFont.GetHeight(e.Graphics) + 2;
                        if (any && y + height > area.Bottom)
                            break;
                        int count = Math.Max(1, block.Cells.Length);
                        float width = area.Width / (float)count;
                        StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
                        for (int i = 0; i < block.Cells.Length; i++)
                            e.Graphics.DrawString(block.Cells[i], rowFont, Brushes.Black, new RectangleF(area.Left + i * width, y, width, height), format);
                    }
                    y += height + 2;
                    any = true;
                    this.next++;
                }
            }
            e.HasMorePages = this.next < this.blocks.Count;
        }
    }
}
