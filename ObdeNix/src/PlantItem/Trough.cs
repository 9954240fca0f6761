/*
 * Draws a trough at the inherited x, y with the inherited graphics and pen. A 100-pixel top edge
 * sits over an 80-pixel bottom edge 30 pixels lower, and slanted sides join them. The shape is
 * then filled gray.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lanrarex.Ixvario.UI.PlantItem {
    public class Trough : Item {
        public Trough():base() {
        }

        public override void draw() {
            g.DrawLine(pen, x,      y, x+100,   y);
            g.DrawLine(pen, x+10, y+30,  x+90, y+30);

            g.DrawLine(pen, x,         y, x+10, y+30);
            g.DrawLine(pen, x+100,     y, x+90, y+30);

	        Point p1 = new Point (x, y);
	        Point p2 = new Point (x + 100, y);
	        Point p3 = new Point (x + 10, y + 30);
	        Point p4 = new Point (x + 90, y +30);
            Point p5 = new Point(x, y);
	        Point p6 = new Point (x + 10, y + 30);
	        Point p7 = new Point (x + 100, y);
	        Point p8 = new Point (x + 90, y + 30);

	        Point[] p ={p1,p2,p3,p4,p5,p6,p7,p8};

            // The fill runs after the outline, so the gray is painted over the pen lines.
            g.FillPolygon(Brushes.Gray, p);
            
        }
    }
}
