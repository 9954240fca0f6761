/*
 * Draws a valve symbol with lines at the item's x, y origin in one of two orientations. draw uses
 * the inherited g, pen and brush members, so they must be set before it is called; ValveIsOpen
 * affects only the vertical shape, which gets a light green body when open.
 */
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Chart;

namespace Lanrarex.Ixvario.UI.PlantItem
{
	public class Valve : Item
	{
		/// <summary>
		/// Read only by the vertical branch of draw; the horizontal shape ignores it.
		/// </summary>
		private bool valveIsOpen;
		/// <summary>
		/// Vertical unless set; any other value draws the horizontal shape.
		/// </summary>
		private Orientation orientation = Orientation.Vertical;
		public Orientation Orientation
		{
			get
			{
				return this.orientation;
			}
			set
			{
				this.orientation = value;
			}
		}
		public bool ValveIsOpen
		{
			get
			{
				return this.valveIsOpen;
			}
			set
			{
				this.valveIsOpen = value;
			}
		}
		public Valve()
		{
		}
		public override void draw()
		{
			if (this.orientation == Orientation.Vertical)
			{
				if (this.ValveIsOpen)
				{
					this.FillingBrush = Brushes.LightGreen;
					// The body is two triangles meeting tip to tip at (x+22, y+14), filled before
					// the outline so the lines stay on top; with x = 0, y = 0 the upper one spans
					// (17,2), (27,2), (22,14).
					Point[] polyPoints = new Point[]
					{
						new Point(this.x + 17, this.y + 2),
						new Point(this.x + 27, this.y + 2),
						new Point(this.x + 22, this.y + 14)
					};
					this.g.FillPolygon(this.fillingBrush, polyPoints);
					polyPoints = new Point[]
					{
						new Point(this.x + 22, this.y + 14),
						new Point(this.x + 27, this.y + 26),
						new Point(this.x + 17, this.y + 26)
					};
					this.g.FillPolygon(this.fillingBrush, polyPoints);
				}
				// Outline of the body between x+17 and x+27, with end caps at y and y+28.
				this.g.DrawLine(this.pen, this.x + 17, this.y, this.x + 27, this.y);
				this.g.DrawLine(this.pen, this.x + 17, this.y + 2, this.x + 27, this.y + 2);
				this.g.DrawLine(this.pen, this.x + 17, this.y + 2, this.x + 22, this.y + 14);
				this.g.DrawLine(this.pen, this.x + 27, this.y + 2, this.x + 22, this.y + 14);
				this.g.DrawLine(this.pen, this.x + 22, this.y + 14, this.x + 17, this.y + 26);
				this.g.DrawLine(this.pen, this.x + 22, this.y + 14, this.x + 27, this.y + 26);
				this.g.DrawLine(this.pen, this.x + 17, this.y + 26, this.x + 27, this.y + 26);
				this.g.DrawLine(this.pen, this.x + 17, this.y + 28, this.x + 27, this.y + 28);
				// A stem runs from the left edge to the body's centre at y+14; the zigzag from x+2
				// to x+10 peaks at y+11 and stands on legs reaching y+26.
				this.g.DrawLine(this.pen, this.x, this.y + 14, this.x + 22, this.y + 14);
				this.g.DrawLine(this.pen, this.x + 2, this.y + 26, this.x + 2, this.y + 16);
				this.g.DrawLine(this.pen, this.x + 2, this.y + 16, this.x + 4, this.y + 11);
				this.g.DrawLine(this.pen, this.x + 4, this.y + 11, this.x + 6, this.y + 16);
				this.g.DrawLine(this.pen, this.x + 6, this.y + 16, this.x + 8, this.y + 11);
				this.g.DrawLine(this.pen, this.x + 8, this.y + 11, this.x + 10, this.y + 16);
				this.g.DrawLine(this.pen, this.x + 10, this.y + 16, this.x + 10, this.y + 26);
			}
			else
			{
				// The same body turned a quarter turn, outline only, with caps at x and x+28 and
				// triangles meeting at (x+14, y+23).
				this.g.DrawLine(this.pen, this.x, this.y + 18, this.x, this.y + 28);
				this.g.DrawLine(this.pen, this.x + 2, this.y + 18, this.x + 2, this.y + 28);
				this.g.DrawLine(this.pen, this.x + 2, this.y + 18, this.x + 14, this.y + 23);
				this.g.DrawLine(this.pen, this.x + 2, this.y + 28, this.x + 14, this.y + 23);
				this.g.DrawLine(this.pen, this.x + 14, this.y + 23, this.x + 26, this.y + 18);
				this.g.DrawLine(this.pen, this.x + 14, this.y + 23, this.x + 26, this.y + 28);
				this.g.DrawLine(this.pen, this.x + 26, this.y + 18, this.x + 26, this.y + 28);
				this.g.DrawLine(this.pen, this.x + 28, this.y + 18, this.x + 28, this.y + 28);
				// The stem rises from the centre to the top edge; the zigzag between x+12 and
				// about x+17 is bounded by lines from x+4 at y+2 and y+10.
				this.g.DrawLine(this.pen, this.x + 14, this.y, this.x + 14, this.y + 23);
				this.g.DrawLine(this.pen, this.x + 4, this.y + 2, this.x + 12, this.y + 2);
				this.g.DrawLine(this.pen, this.x + 12, this.y + 2, this.x + 17, this.y + 4);
				this.g.DrawLine(this.pen, this.x + 17, this.y + 4, this.x + 12, this.y + 6);
				this.g.DrawLine(this.pen, this.x + 12, this.y + 6, this.x + 17, this.y + 8);
				this.g.DrawLine(this.pen, this.x + 18, this.y + 8, this.x + 12, this.y + 10);
				this.g.DrawLine(this.pen, this.x + 4, this.y + 10, this.x + 14, this.y + 10);
			}
		}
	}
}
