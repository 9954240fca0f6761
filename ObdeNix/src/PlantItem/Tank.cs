/*
 * Draws a tank on the inherited graphics g at offset x, y: a body from x+10 to x+130 and y to
 * y+100, a funnel narrowing to x+50 to x+90 at y+140, two side pipes at y+115 and two black valve
 * triangles. draw paints the outline, fills the interior with brush and, when ShowAgiator is set,
 * draws the resting agitator together with the content. Assigning FillPercent draws the content
 * right away with fillingBrush. moveAgiator advances a 14-frame paddle animation kept in
 * factor_value, while resetAgiator draws the rest pose and restarts the cycle at frame 7.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanrarex.Ixvario.UI.PlantItem
{
	public class Tank : Item
	{
		/// <summary>
		/// Values above 100 are stored back as 100 the first time drawContent runs.
		/// </summary>
		private int fillPercent;
		/// <summary>
		/// Only stored; the setter draws nothing, so the agitator appears on the next draw.
		/// </summary>
		private bool showAgiator;

		public int FillPercent
		{
			get { return fillPercent; }
			set 
			{ 
				fillPercent = value;
				// Draws at once on g, so g must be set before FillPercent is assigned.
				drawContent();
			}
		}

		public bool ShowAgiator
		{
			get { return showAgiator; }
			set 
			{ 
				showAgiator = value;
			}
		}

		/// <summary>
		/// Animation frame from 0 to 13; starts at 7 and returns to 7 whenever the rest pose is
		/// drawn.
		/// </summary>
		private int factor_value = 7;

		public Tank()
		{
            // System control colour that fillWithColor uses for the empty interior.
            this.brush = (SolidBrush)SystemBrushes.Control;
		}

		public override void draw()
		{
			// Draw outline of tank
			g.DrawLine(pen, this.x + 10, this.y, this.x + 130, this.y);
			g.DrawLine(pen, this.x + 10, this.y, this.x + 10, this.y + 100);
			g.DrawLine(pen, this.x + 130, this.y, this.x + 130, this.y + 100);
			g.DrawLine(pen, this.x + 10, this.y + 100, this.x + 50, this.y + 140);
			g.DrawLine(pen, this.x + 130, this.y + 100, this.x + 90, this.y + 140);
			g.DrawLine(pen, this.x + 50, this.y + 140, this.x + 90, this.y + 140);

			// Pipe stubs from x to x+25 and from x+115 to x+140 at height y+115.
			g.DrawLine(pen, this.x + 0, this.y + 115, this.x + 25, this.y + 115);
			g.DrawLine(pen, this.x + 115, this.y + 115, this.x + 140, this.y + 115);

			// Draw outline of valve counterclock
			g.DrawLine(pen, this.x + 8, this.y + 125, this.x + 18, this.y + 125);
			g.DrawLine(pen, this.x + 8, this.y + 125, this.x + 13, this.y + 115);
			g.DrawLine(pen, this.x + 18, this.y + 125, this.x + 13, this.y + 115);

			// Draw outline of valve clock
			g.DrawLine(pen, this.x + 122, this.y + 125, this.x + 132, this.y + 125);
			g.DrawLine(pen, this.x + 122, this.y + 125, this.x + 127, this.y + 115);
			g.DrawLine(pen, this.x + 132, this.y + 125, this.x + 127, this.y + 115);

			// Closed triangle; p4 repeats p1 so the polygon ends where it starts.
			System.Drawing.Point p1 = new System.Drawing.Point(this.x + 127 , this.y + 115);
			System.Drawing.Point p2 = new System.Drawing.Point(this.x + 132, this.y + 125);
			System.Drawing.Point p3 = new System.Drawing.Point(this.x + 122, this.y + 125);
			System.Drawing.Point p4 = new System.Drawing.Point(this.x + 127, this.y + 115);
			System.Drawing.Point[] curvePoints = {p1, p2, p3, p4}; 
			this.g.FillPolygon(System.Drawing.Brushes.Black, curvePoints, System.Drawing.Drawing2D.FillMode.Alternate);

			p1 = new System.Drawing.Point(this.x + 13 , this.y + 115);
			p2 = new System.Drawing.Point(this.x + 18, this.y + 125);
			p3 = new System.Drawing.Point(this.x + 8, this.y + 125);
			p4 = new System.Drawing.Point(this.x + 13, this.y + 115);
			curvePoints = new Point[]{p1, p2, p3, p4}; 
			this.g.FillPolygon(System.Drawing.Brushes.Black, curvePoints, System.Drawing.Drawing2D.FillMode.Alternate);

			// The interior is painted after the outline; content is painted here only through
			// resetAgiator below.
			this.fillWithColor();

			if(this.showAgiator)
			{
				this.resetAgiator();
			}
		}

		// This method is made just to make it easier to see where to call moveAgiator()
		public void moveAgiator()
		{
			// this moves the agiator
			this.drawAgiator(true, x + 39, y + 75);
		}

		// This method is made just to make it easier to see where to call resetAgiator()
		public void resetAgiator()
		{
			// this resets the agiator
			this.drawAgiator(false, x + 39, y + 75);
		}

		private void drawContent()
		{
			Point[] curvePoints = null;
			// Two regimes meet at 30 percent: the funnel holds the first 30 and the body the
			// remaining 70.
			if(this.fillPercent > 30)
			{
				if(this.fillPercent > 100)
				{
					this.fillPercent = 100;
				}
				// The surface sits 100 * (fill - 30) / 70 pixels above the body bottom: at 65
				// percent that is 50, giving y+50; at 100 it reaches y, the top.
				Point p1 = new System.Drawing.Point(this.x + 10, this.y + (100) - (int)(1.0f * 100 * (((float)this.fillPercent - 30) / (float)70)));
				Point p2 = new System.Drawing.Point(this.x + 130, this.y + (100) - (int)(1.0f * 100 * (((float)this.fillPercent - 30) / (float)70)));
				Point p3 = new System.Drawing.Point(this.x + 130, this.y + 100);
				Point p4 = new System.Drawing.Point(this.x + 90, this.y + 140);
				Point p5 = new System.Drawing.Point(this.x + 50, this.y + 140);
				Point p6 = new System.Drawing.Point(this.x + 10, this.y + 100);
				Point p7 = new System.Drawing.Point(this.x + 10, this.y + (100) - (int)(1.0f * 100 * (((float)this.fillPercent - 30) / (float)70)));

				// Runs across the surface, down the right side, along the funnel base and up the
				// left side, closing on p1.
				curvePoints = new Point[]{p1, p2, p3, p4, p5, p6, p7}; 
			}
			else
			{
				// Integer percent of the funnel height: at 15 percent rate is 50, so the surface
				// is (40 * 50) / 100 = 20 pixels above the base at y+120, spanning x+30 to x+110
				// because the walls slope one pixel out per pixel up. At 30 percent the offset is
				// 40, meeting the body bottom at y+100.
				int rate = (this.fillPercent * 100) / 30;
				// min limit for drawing
				if(rate < 0)
				{
					// Rate 1 gives an offset of (40 * 1) / 100 = 0, so a negative percent, like 0
					// percent, leaves the shape flat on the base.
					rate = 1;
				}
				Point p1 = new System.Drawing.Point(this.x + 90 + ((40 * rate) / 100), this.y + 140 - ((40 * rate) / 100));
				Point p2 = new System.Drawing.Point(this.x + 90, this.y + 140);
				Point p3 = new System.Drawing.Point(this.x + 50, this.y + 140);
				Point p4 = new System.Drawing.Point(this.x + 50 - ((40 * rate) / 100), this.y + 140 - ((40 * rate) / 100));
				Point p5 = new System.Drawing.Point(this.x + 90 + ((40 * rate) / 100), this.y + 140 - ((40 * rate) / 100));

				// p5 repeats p1 to close the shape.
				curvePoints = new Point[]{p1, p2, p3, p4, p5}; 
			}

			this.g.FillPolygon(this.fillingBrush, curvePoints, System.Drawing.Drawing2D.FillMode.Alternate);	
		}

		private void fillWithColor()
		{
			// Fill the tank with color
			Point p1 = new System.Drawing.Point(this.x + 10, this.y);
			Point p2 = new System.Drawing.Point(this.x + 130, this.y);
			Point p3 = new System.Drawing.Point(this.x + 130, this.y + 100);
			Point p4 = new System.Drawing.Point(this.x + 90, this.y + 140);
			Point p5 = new System.Drawing.Point(this.x + 50, this.y + 140);
			Point p6 = new System.Drawing.Point(this.x + 10, this.y + 100);
			Point p7 = new System.Drawing.Point(this.x + 10, this.y);
			Point[] curvePoints = {p1, p2, p3, p4, p5, p6, p7}; 

			this.g.FillPolygon(this.brush, curvePoints, System.Drawing.Drawing2D.FillMode.Alternate);	
		}

		/// <summary>
		/// Each frame first repaints the bare interior and then the content, to erase the
		/// previous frame. It then draws the paddle as a closed curve of 13 points and a shaft at
		/// x+31. The x and y parameters hide the fields; callers pass x+39 and y+75.
		/// </summary>
		private void drawAgiator(bool agiatorIsActive, int x, int y)
		{
			// if the fillPercent is larger than 0 the drawContent must be called
			// to update the agtator-content
			this.fillWithColor();
			if(this.fillPercent > 0)
			{
				this.drawContent();
			}
			else
			{
				this.fillWithColor();
			}
			// draw agiator
			Pen ledenPen = new Pen(System.Drawing.Brushes.Black, 3);
			float tension = (float) 0.5;
			// At rest the right blade spans x+35 to x+62 and the left x+0 to x+27, both between
			// y+15 and y+36, with p13 equal to p1 to close the loop. With callers passing
			// this.x+39, the shaft at x+31 lands on this.x+70, the middle of the body from
			// this.x+10 to this.x+130.
			Point p1 = new Point(x + 35 , y + 22);
			Point p2 = new Point(x + 50 , y + 15);
			Point p3 = new Point(x + 62 , y + 22);
			Point p4 = new Point(x + 62 , y + 29);
			Point p5 = new Point(x + 50 , y + 36);
			Point p6 = new Point(x + 35 , y + 29);
			Point p7 = new Point(x + 27 , y + 22);
			Point p8 = new Point(x + 12 , y + 15);
			Point p9 = new Point(x + 0  , y + 22);
			Point p10 = new Point(x + 0 , y + 29);
			Point p11 = new Point(x + 12, y + 36);
			Point p12 = new Point(x + 27 , y + 29);
			Point p13 = new Point(x + 35 , y + 22);
			if(agiatorIsActive)
			{
				// Only X values change per frame, narrowing and widening both blades around the
				// shaft; each case also sets the next frame number.
				switch(this.factor_value)
				{
					case 0:
						// Frame 0 puts every point on the shaft, so the paddle is seen edge on.
						p1.X = x + 31;
						p2.X = x + 31;
						p3.X = x + 31;
						p4.X = x + 31;
						p5.X = x + 31;
						p6.X = x + 31;
						p7.X = x + 31;
						p8.X = x + 31;
						p9.X = x + 31;
						p10.X = x + 31;
						p11.X = x + 31;
						p12.X = x + 31;
						p13.X = x + 31;
						this.factor_value = 1;
						break;
					case 1:
						p1.X = x + 31;
						p2.X = x + 33;
						p3.X = x + 34;
						p4.X = x + 34;
						p5.X = x + 33;
						p6.X = x + 31;
						p7.X = x + 31;
						p8.X = x + 29;
						p9.X = x + 28;
						p10.X = x + 28;
						p11.X = x + 29;
						p12.X = x + 31;
						p13.X = x + 31;
						this.factor_value = 2;
						break;
					case 2:
						p1.X = x + 32;
						p2.X = x + 35;
						p3.X = x + 37;
						p4.X = x + 37;
						p5.X = x + 35;
						p6.X = x + 32;
						p7.X = x + 30;
						p8.X = x + 27;
						p9.X = x + 25;
						p10.X = x + 25;
						p11.X = x + 27;
						p12.X = x + 30;
						p13.X = x + 32;
						this.factor_value = 3;
						break;
					case 3:
						p1.X = x + 32;
						p2.X = x + 37;
						p3.X = x + 40;
						p4.X = x + 40;
						p5.X = x + 37;
						p6.X = x + 32;
						p7.X = x + 30;
						p8.X = x + 25;
						p9.X = x + 22;
						p10.X = x + 22;
						p11.X = x + 25;
						p12.X = x + 30;
						p13.X = x + 32;
						this.factor_value = 4;
						break;
					case 4:
						p1.X = x + 33;
						p2.X = x + 39;
						p3.X = x + 44;
						p4.X = x + 44;
						p5.X = x + 39;
						p6.X = x + 33;
						p7.X = x + 29;
						p8.X = x + 23;
						p9.X = x + 18;
						p10.X = x + 18;
						p11.X = x + 23;
						p12.X = x + 29;
						p13.X = x + 33;
						this.factor_value = 5;
						break;
					case 5:
						p1.X = x + 33;
						p2.X = x + 41;
						p3.X = x + 47;
						p4.X = x + 47;
						p5.X = x + 41;
						p6.X = x + 33;
						p7.X = x + 29;
						p8.X = x + 21;
						p9.X = x + 15;
						p10.X = x + 15;
						p11.X = x + 21;
						p12.X = x + 29;
						p13.X = x + 33;
						this.factor_value = 6;
						break;
					case 6:
						p1.X = x + 34;
						p2.X = x + 43;
						p3.X = x + 50;
						p4.X = x + 50;
						p5.X = x + 43;
						p6.X = x + 34;
						p7.X = x + 28;
						p8.X = x + 19;
						p9.X = x + 12;
						p10.X = x + 12;
						p11.X = x + 19;
						p12.X = x + 28;
						p13.X = x + 34;
						this.factor_value = 7;
						break;
					case 7:
						// Frame 7 is the widest animated frame, x+9 to x+53, still narrower than
						// the rest pose; frames 8 to 13 repeat frames 6 down to 1 and 13 leads
						// back to 0, so one cycle is 14 calls.
						p1.X = x + 34;
						p2.X = x + 44;
						p3.X = x + 53;
						p4.X = x + 53;
						p5.X = x + 44;
						p6.X = x + 34;
						p7.X = x + 28;
						p8.X = x + 18;
						p9.X = x + 9;
						p10.X = x + 9;
						p11.X = x + 18;
						p12.X = x + 28;
						p13.X = x + 34;
						this.factor_value = 8;
						break;
					case 8:
						p1.X = x + 34;
						p2.X = x + 43;
						p3.X = x + 50;
						p4.X = x + 50;
						p5.X = x + 43;
						p6.X = x + 34;
						p7.X = x + 28;
						p8.X = x + 19;
						p9.X = x + 12;
						p10.X = x + 12;
						p11.X = x + 19;
						p12.X = x + 28;
						p13.X = x + 34;
						this.factor_value = 9;
						break;
					case 9:
						p1.X = x + 33;
						p2.X = x + 41;
						p3.X = x + 47;
						p4.X = x + 47;
						p5.X = x + 41;
						p6.X = x + 33;
						p7.X = x + 29;
						p8.X = x + 21;
						p9.X = x + 15;
						p10.X = x + 15;
						p11.X = x + 21;
						p12.X = x + 29;
						p13.X = x + 33;
						this.factor_value = 10;
						break;
					case 10:
						p1.X = x + 33;
						p2.X = x + 39;
						p3.X = x + 44;
						p4.X = x + 44;
						p5.X = x + 39;
						p6.X = x + 33;
						p7.X = x + 29;
						p8.X = x + 23;
						p9.X = x + 18;
						p10.X = x + 18;
						p11.X = x + 23;
						p12.X = x + 29;
						p13.X = x + 33;
						this.factor_value = 11;
						break;
					case 11:
						p1.X = x + 32;
						p2.X = x + 37;
						p3.X = x + 40;
						p4.X = x + 40;
						p5.X = x + 37;
						p6.X = x + 32;
						p7.X = x + 30;
						p8.X = x + 25;
						p9.X = x + 22;
						p10.X = x + 22;
						p11.X = x + 25;
						p12.X = x + 30;
						p13.X = x + 32;
						this.factor_value = 12;
						break;
					case 12:
						p1.X = x + 32;
						p2.X = x + 35;
						p3.X = x + 37;
						p4.X = x + 37;
						p5.X = x + 35;
						p6.X = x + 32;
						p7.X = x + 30;
						p8.X = x + 27;
						p9.X = x + 25;
						p10.X = x + 25;
						p11.X = x + 27;
						p12.X = x + 30;
						p13.X = x + 32;
						this.factor_value = 13;
						break;
					case 13:
						p1.X = x + 31;
						p2.X = x + 33;
						p3.X = x + 34;
						p4.X = x + 34;
						p5.X = x + 33;
						p6.X = x + 31;
						p7.X = x + 31;
						p8.X = x + 29;
						p9.X = x + 28;
						p10.X = x + 28;
						p11.X = x + 29;
						p12.X = x + 31;
						p13.X = x + 31;
						this.factor_value = 0;
						break;
					default:
						break;
				}
			}
			else
			{
				// Drawing the rest pose restarts the cycle, so the next moveAgiator draws frame 7.
				this.factor_value = 7;
			}

			Point[] curvePoints2 = {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13}; 
			// Tension 0.5 passes a smooth curve through all 13 points.
			g.DrawCurve(ledenPen, curvePoints2, tension);
			// Shaft from y down to blade level y+22, where p1 and p7 sit.
			g.DrawLine(ledenPen, x + 31 , y , x + 31 , y + 22);
		}
	}
}
