/*
 * Draws a small silo symbol at the inherited x, y position using the inherited graphics, pen and
 * brushes. draw outlines a body 36 wide and 80 tall with a cone whose tip lies 20 below it, and
 * fills that shape with the control colour. Setting FillPercent stores the value and immediately
 * paints the fill level with fillingBrush, so the graphics object has to be set before the
 * property is assigned.
 */
using System.Drawing;

namespace Lanrarex.Ixvario.UI.PlantItem
{
    public class SiloSmall : Item
    {
        private int fillPercent;
        public int FillPercent
        {
            get { return fillPercent; }
            // Every set repaints the fill at once; drawContent clamps values above 100 to 100.
            set { fillPercent = value; drawContent(); }
        }

        public SiloSmall()
        {
            // The body is filled with the system control colour.
            brush = (SolidBrush)SystemBrushes.Control;
        }

        public override void draw()
        {

            g.DrawLine(pen, this.x, this.y, this.x + 36, y);
            g.DrawLine(pen, this.x, this.y, this.x, this.y + 80);
            g.DrawLine(pen, this.x + 36, this.y, this.x + 36, y + 80);
            g.DrawLine(pen, this.x, this.y + 80, this.x + 18, this.y + 100);
            g.DrawLine(pen, this.x + 36, this.y + 80, this.x + 18, this.y + 100);

            Point p1 = new Point(x, y);
            Point p2 = new Point(x + 36, y);
            Point p3 = new Point(x + 36, y + 80);
            Point p4 = new Point(x + 18, y + 100);
            Point p5 = new Point(x, y + 80);
            Point p6 = new Point(x, y);
            Point[] poly = new Point[] { p1, p2, p3, p4, p5, p6 };

            g.FillPolygon(brush, poly, System.Drawing.Drawing2D.FillMode.Alternate);
        }
        private void drawContent()
        {
            Point[] polyfill = null;
            // Above 30 percent the cone counts as full, and the remaining 70 percent are mapped
            // onto the 80-pixel body. For example, 65 percent gives 80 * 35 / 70 = 40, so the
            // surface is drawn at y + 40.
            if (fillPercent > 30)
            {
                if (fillPercent > 100) fillPercent = 100;

                float Add95 = (80) * (((float)(fillPercent - 30)) / 70);
                float Add98 = (80) * (((float)(fillPercent - 30)) / 70);

                Point pf1 = new Point(x, y + 80 - (int)Add95);
                Point pf2 = new Point(x + 36, y + 80 - (int)Add98);
                Point pf3 = new Point(x + 36, y + 80);
                Point pf4 = new Point(x + 18, y + 100);
                Point pf5 = new Point(x, y + 80);
                Point pf6 = new Point(x, y);
                Point pf7 = new Point(x, y + 80 - (int)Add95);

                //make it full if it overflows nicely
                if (pf1.Y < 20 || pf2.Y < 20)
                {
                    pf1 = new Point(x, y);
                    pf2 = new Point(x + 36, y );
                    pf7 = new Point(x, y );
                }

                polyfill = new Point[] { pf1, pf2, pf3, pf4, pf5, pf7 };
            }
            else
            {
                // Below 30 percent the cone is filled from its tip up to the scaled level.
                int fillPercentLocal = ((fillPercent * 100) / 30);
                if (fillPercentLocal < 0) fillPercentLocal = 1;
                float level = 20 * ((float)fillPercentLocal / 100);
                float half = 18 * ((float)fillPercentLocal / 100);

                Point pf5 = new Point(x + 18 + (int)half, y + 100 - (int)level);
                Point pf6 = new Point(x + 18, y + 100);
                Point pf7 = new Point(x + 18 - (int)half, y + 100 - (int)level) ;
                Point pf8 = new Point(x + 18 + (int)half, y + 100 - (int)level) ;

                polyfill = new Point[] { pf5, pf6, pf7, pf8 };
            }
            g.FillPolygon(fillingBrush, polyfill, System.Drawing.Drawing2D.FillMode.Alternate);
        }

    }
}
