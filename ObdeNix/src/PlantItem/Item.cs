using System.Drawing;

namespace Lanrarex.Ixvario.UI.PlantItem
{
    /// <summary>
    /// Base for drawable plant items; holds position, target Graphics, pen and brushes. Subclasses
    /// do the drawing in draw().
    /// </summary>
    public class Item
    {
        protected SolidBrush brush = new SolidBrush(Color.LightGray);
        protected Brush fillingBrush = Brushes.Green;
        protected Color penColor = Color.Black;
        protected Pen pen = new Pen(Color.Black, 1);
        protected int x;
        protected int y;

        /// <summary>
        /// Not set by the two-argument constructors; it must be assigned before any drawing call or
        /// drawing will fail.
        /// </summary>
        protected Graphics g;

        /// <summary>
        /// X-coordinate of item
        /// </summary>
        public int X
        {
            get { return x; }
            set { x = value; }
        }
        /// <summary>
        /// Y-coordinate of item
        /// </summary>
        public int Y
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// Graphics object where to draw an item
        /// </summary>
        public Graphics GraphicsObject
        {
            get { return g; }
            set { g = value; }
        }

        /// <summary>
        /// Filling color of item
        /// </summary>
        public Brush FillingBrush
        {
            get { return fillingBrush; }
            set { fillingBrush = value; }
        }
        /// <summary>
        /// Brush that is used to draw the item's body
        /// </summary>
        public SolidBrush Brush
        {
            get { return brush; }
            set { brush = value; }
        }
        /// <summary>
        /// Color of border 
        /// </summary>
        public Color PenColor
        {
            get { return penColor; }
            // The colour is copied onto the current pen, so setting Pen afterwards replaces it and
            // drops this colour.
            set { penColor = value; pen.Color = penColor; }
        }
        /// <summary>
        /// Pen that is used to draw simple lines or border of a body
        /// </summary>
        public Pen Pen
        {
            get { return pen; }
            set { pen = value; }
        }

        public Item()
        {

        }
        public Item(int x, int y)
        {
            this.x = x; this.y = y;
        }
        public Item(int x, int y, Graphics g)
        {
            this.x = x; this.y = y; this.g = g;
        }

        /// <summary>
        /// Draw an item
        /// </summary>
        public virtual void draw()
        {
        }
    }
}
