// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
    /// <summary>
    /// Base of every part of a grid. Colours, font, alignment and read-only state that are not set
    /// on an element come from the element it sits in (cell, column, row, grid).
    /// </summary>
    public class GridElement
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        private bool? readOnly;
        private HorizontalAlignment? horizontalAlignment;
        private bool visible = true;
        internal DetailGrid parentGrid;

        internal GridElement()
        {
        }

        public object Tag { get; set; }

        public virtual DetailGrid ParentGrid
        {
            get { return parentGrid; }
        }

        public virtual GridControl GridControl
        {
            get { return ParentGrid == null ? null : ParentGrid.GridControl; }
        }

        public virtual bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                Changed();
            }
        }

        public Color BackColor
        {
            get { return backColor.IsEmpty ? InheritedBackColor : backColor; }
            set { backColor = value; Repaint(); }
        }

        public Color ForeColor
        {
            get { return foreColor.IsEmpty ? InheritedForeColor : foreColor; }
            set { foreColor = value; Repaint(); }
        }

        public Font Font
        {
            get { return font ?? InheritedFont; }
            set { font = value; Changed(); }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get { return horizontalAlignment ?? InheritedHorizontalAlignment; }
            set { horizontalAlignment = value; Repaint(); }
        }

        public bool ReadOnly
        {
            get
            {
                if (readOnly.HasValue)
                    return readOnly.Value;
                return IsReadOnlyAmbient ? (InheritedReadOnly || DefaultReadOnly) : DefaultReadOnly;
            }
            set { readOnly = value; Repaint(); }
        }

        /// <summary>The read-only state of an element whose own state is not set.</summary>
        protected virtual bool DefaultReadOnly
        {
            get { return false; }
        }

        /// <summary>Whether an element whose own state is not set takes it from the element it sits in.</summary>
        public virtual bool IsReadOnlyAmbient
        {
            get { return true; }
        }

        public void ResetBackColor()
        {
            BackColor = Color.Empty;
        }

        public void ResetForeColor()
        {
            ForeColor = Color.Empty;
        }

        public void ResetHorizontalAlignment()
        {
            horizontalAlignment = null;
            Repaint();
        }

        internal bool HasOwnBackColor { get { return !backColor.IsEmpty; } }
        internal bool HasOwnForeColor { get { return !foreColor.IsEmpty; } }
        internal bool HasOwnFont { get { return font != null; } }
        internal bool HasOwnReadOnly { get { return readOnly.HasValue; } }
        internal bool HasOwnHorizontalAlignment { get { return horizontalAlignment.HasValue; } }
        internal Color OwnBackColor { get { return backColor; } }
        internal Color OwnForeColor { get { return foreColor; } }
        internal Font OwnFont { get { return font; } }

        internal virtual Color InheritedBackColor { get { return ParentGrid != null ? ParentGrid.BackColor : Color.Empty; } }
        internal virtual Color InheritedForeColor { get { return ParentGrid != null ? ParentGrid.ForeColor : SystemColors.WindowText; } }
        internal virtual Font InheritedFont { get { return ParentGrid != null ? ParentGrid.Font : Control.DefaultFont; } }
        internal virtual bool InheritedReadOnly { get { return ParentGrid != null && ParentGrid.ReadOnly; } }
        internal virtual HorizontalAlignment InheritedHorizontalAlignment { get { return HorizontalAlignment.Left; } }

        /// <summary>Copies the settings a row or column made from this template starts with.</summary>
        internal void CopyLookTo(GridElement target)
        {
            target.backColor = backColor;
            target.foreColor = foreColor;
            target.font = font;
            target.readOnly = readOnly;
            target.horizontalAlignment = horizontalAlignment;
            target.visible = visible;
            target.Tag = Tag;
        }

        /// <summary>Something that changes the layout (rows, heights, groups) changed.</summary>
        internal void Changed()
        {
            GridControl grid = GridControl;
            if (grid != null)
                grid.OnModelChanged();
        }

        internal void Repaint()
        {
            GridControl grid = GridControl;
            if (grid != null)
                grid.Invalidate();
        }
    }

    /// <summary>A grid element that is drawn: rows and cells.</summary>
    public class VisualGridElement : GridElement
    {
        private Image backgroundImage;

        internal VisualGridElement()
        {
        }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        public Image BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = value; Repaint(); }
        }

        public void ResetBackgroundImage()
        {
            BackgroundImage = null;
        }

        /// <summary>The string format the element's text is drawn with.</summary>
        public virtual StringFormat GetStringFormatToPaint()
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Alignment = HorizontalAlignment == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }

        internal void RaiseKeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null)
                KeyDown(sender, e);
        }

        internal void RaiseKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
                KeyUp(sender, e);
        }
    }
}
