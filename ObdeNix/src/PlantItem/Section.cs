/*
 * Draws a plant section onto the inherited graphics surface at the item's x and y. The drawing is
 * a 90 by 150 frame split into two 40-pixel columns, with tick lines, small filled squares and a
 * thick pipe outline on top. draw paints every part. Assigning IsActive repaints only the pipe at
 * once, green when true and black when false, over whatever is already on the surface.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanrarex.Ixvario.UI.PlantItem
{
    public class Section : Item
    {
        /// <summary>
        /// Backing flag for IsActive; it has no effect on draw, which always paints the pipe black.
        /// </summary>
        private bool isActive;
        public bool IsActive
        {
            get { return isActive; }
            set {
                isActive = value;
                // Repaints right away instead of waiting for draw, so setting IsActive after draw
                // recolours the pipe in place; setting it false paints black over an earlier
                // green.
                drawMainPipe(x+25, y+10, isActive);
            }
        }
        public Section()
        {
        }

        /// <summary>
        /// The verticals at x+40 and x+50 split the frame into two 40-pixel columns with a 10-pixel
        /// gap; ticks and squares repeat every 25 pixels, from y+25 down to y+125.
        /// </summary>
        public override void draw()
        {
            g.DrawLine(pen, x, y, x + 90, y);
            g.DrawLine(pen, x, y + 150, x + 90, y + 150);
            g.DrawLine(pen, x, y, x, y + 150);
            g.DrawLine(pen, x + 90, y, x + 90, y + 150);
            g.DrawLine(pen, x + 40, y, x + 40, y + 150);
            g.DrawLine(pen, x + 50, y, x + 50, y + 150);

            // Each tick is 40 long, so starting it at x or x+50 spans exactly one column.
            drawSmallHorizontalLine(x, y+25);
            drawSmallHorizontalLine(x, y+50);
            drawSmallHorizontalLine(x, y + 75);
            drawSmallHorizontalLine(x, y + 100);
            drawSmallHorizontalLine(x, y + 125);

            drawSmallHorizontalLine(x + 50, y + 25);
            drawSmallHorizontalLine(x + 50, y + 50);
            drawSmallHorizontalLine(x + 50, y + 75);
            drawSmallHorizontalLine(x + 50, y + 100);
            drawSmallHorizontalLine(x + 50, y + 125);

            // Squares start 5 pixels above each tick row, so a 10-pixel square straddles its tick,
            // for example y+20 to y+30 around the tick at y+25.
            drawSmallSquare(x + 20, y + 20);
            drawSmallSquare(x + 60, y + 20);

            drawSmallSquare(x + 20, y + 45);
            drawSmallSquare(x + 60, y + 45);

            drawSmallSquare(x + 20, y + 70);
            drawSmallSquare(x + 60, y + 70);

            drawSmallSquare(x + 20, y + 95);
            drawSmallSquare(x + 60, y + 95);

            drawSmallSquare(x + 20, y + 120);
            drawSmallSquare(x + 60, y + 120);

            drawMainPipe(x+25, y+10, false);
        }

        /// <summary>
        /// Draws a 10 by 10 outline with its top-left corner at the given point, then fills it with
        /// the inherited brush.
        /// </summary>
        private void drawSmallSquare(int x, int y)
        {
            g.DrawLine(pen,x,y,x+10,y);
            g.DrawLine(pen,x,y+10,x+10,y+10);
            g.DrawLine(pen,x,y,x,y+10);
            g.DrawLine(pen,x+10,y,x+10,y+10);
            // The fill starts one pixel in, so it leaves the top and left outline edges visible.
            Point v = new Point(x + 1, y + 1);
            Point u = new Point(x + 10, y + 1);
            Point z = new Point(x + 10, y + 10);
            Point w = new Point(x + 1, y + 10);
            Point[] pa1 = { v, u, z, w };
            g.FillPolygon(this.brush, pa1, FillMode.Alternate);
        }
        private void drawSmallHorizontalLine(int x, int y)
        {
            g.DrawLine(pen, x, y, x + 40, y);
        }
        /// <summary>
        /// Called with x+25 and y+10, the outline covers roughly x+24 to x+67 and y+10 to y+140 of
        /// the section.
        /// </summary>
        private void drawMainPipe(int x, int y, bool active)
        {
            // This local 3-pixel pen hides the inherited pen inside this method, so the thin
            // outline pen is left unchanged.
            Pen pen = new Pen(Color.Black, 3);
            if (active)
            {
                pen.Color = Color.Green;
            }
            g.DrawLine(pen, x-1, y, x + 42, y);
            g.DrawLine(pen, x-1, y + 130, x+42, y + 130);

            g.DrawLine(pen, x, y, x, y + 130);
            g.DrawLine(pen, x+40, y, x+40, y+130);
        }
    }
}
