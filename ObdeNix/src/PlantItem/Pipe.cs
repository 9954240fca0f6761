/*
 * Draws a pipe of a given Width along the centre polyline Points as two outline polylines offset
 * half the width to each side. calcPoints derives both outlines from Points before every draw.
 * draw strokes the outlines only. drawFilled fills the polygon between them and then strokes them.
 * BreakAt indexes leave one outline segment undrawn, and the special start positions add a
 * four-sided cap joined to the first outline points.
 */
using System.Drawing;

namespace Lanrarex.Ixvario.UI.PlantItem
{
	public enum Direction { Up, Down, Left, Right };

	public class Pipe : Item
	{
		private Direction direction = Direction.Down;
		private Direction previousDirection = Direction.Down;
		private Point[] points;
		private Point[] points1;
		private Point[] points2;

		/// <summary>
		/// Width defaults to -1, and -1 / 2 truncates to 0, so a pipe drawn before Width is set has
		/// no thickness.
		/// </summary>
		private int width         = -1;
		private int halfWidth     = -1;
		/// <summary>
		/// The index of an outline segment to skip: segment i runs from point i-1 to point i. At -1
		/// no segment matches.
		/// </summary>
		private int breakAtLeftPoint  = -1;
		private int breakAtRightPoint = -1;

		private bool useSpecialStartPoints = false;
		private Point specialStartPosition1;
		private Point specialStartPosition2;

		#region properties

		public Point[] Points
		{
			get { return points; }
			set { points = value; }
		}

		public int Width
		{
			get { return width; }
			set 
			{
				width = value;
				// Integer division: Width 5 gives halfWidth 2.
				halfWidth = width / 2;
			}
		}

		public int BreakAtLeftPoint
		{
			get { return breakAtLeftPoint;  }
			set { breakAtLeftPoint = value; }
		}
		public int BreakAtRightPoint
		{
			get { return breakAtRightPoint;  }
			set { breakAtRightPoint = value; }
		}

		public Point SpecialStartPosition1
		{
			get { return specialStartPosition1; }
			set { specialStartPosition1 = value;}
		}
		public Point SpecialStartPosition2
		{
			get { return specialStartPosition2;  }
			set { specialStartPosition2 = value; }
		}

		public bool UseSpecialStartPoints
		{
			get { return useSpecialStartPoints;   }
			set { useSpecialStartPoints = value;  }
		}

		#endregion
		public Pipe() : base()
		{
		}

		public override void draw()
		{
			calcPoints();
			drawLines();
		}

		public void drawActive()
		{
			this.PenColor = Color.LightGreen;
			this.FillingBrush = Brushes.LightGreen;
			this.drawFilled();
		}
		public void drawDeactive()
		{
			this.PenColor = Color.Black;
			this.FillingBrush = Brushes.Black;
			this.drawFilled();
		}

		public void drawFilled()
		{
			calcPoints();
			// The cap is filled first, so the main polygon is painted over it.
			if(useSpecialStartPoints)
				this.g.FillPolygon(fillingBrush,new Point[]{   specialStartPosition1, points2[0],
																  points1[0], specialStartPosition2});

			// points1 and points2 both have points.Length entries. The polygon runs along points1
			// forward and back along points2, so 3 centre points give 6 vertices.
			Point[] pointsFilled = new Point[points.Length + points2.Length];
			int i = 0;
			for(i = 0; i < points1.Length; i++)
				pointsFilled[i] = points1[i];
			int j = points1.Length; 
			for(i = points2.Length - 1; i >= 0; i--)
			{
				pointsFilled[j] = points2[i];
				j++;
			}

			// At least 2 centre points are required. The two start vertices shift 1 pixel when the
			// first segment runs up or left. The two end vertices shift 1 pixel when the last
			// segment runs down or right.
			if(pointsFilled.Length > 3)
			{
				Direction d = this.getDirection(points1[1],points1[0]);
				if(d == Direction.Up)
				{
					pointsFilled[0].Y++;
					pointsFilled[pointsFilled.Length - 1].Y++;
				}
				else if(d == Direction.Left)
				{
					pointsFilled[0].X++;
					pointsFilled[pointsFilled.Length - 1].X++;
				}
	
				d = this.getDirection(points1[points1.Length - 1],points1[points1.Length - 2]);
				if(d == Direction.Down)
				{
					// Index points1.Length - 1 is the last vertex of points1, and points1.Length
					// is the last vertex of points2, placed first in the reversed run.
					pointsFilled[points1.Length - 1].Y++;
					pointsFilled[points1.Length].Y++;
				}
					else if(d == Direction.Right)
				{
					pointsFilled[points1.Length - 1].X++;
					pointsFilled[points1.Length].X++;
				}
			}
			this.g.FillPolygon(fillingBrush,pointsFilled);

			drawLines();
		}

		private void drawLines()
		{
			if(useSpecialStartPoints)
			{
				this.g.DrawLine(pen, specialStartPosition1,points2[0]);
				this.g.DrawLine(pen, specialStartPosition2, points1[0]);
			}

			// Each side is stroked segment by segment so a break index can skip exactly one
			// segment.
			for(int i = 1; i < points1.Length; i++)
			{
				if(i != breakAtLeftPoint)
					g.DrawLine(pen, points1[i-1], points1[i]);
			}
			for(int i = 1; i < points2.Length; i++)
			{
				if(i != breakAtRightPoint)
					g.DrawLine(pen, points2[i-1], points2[i]);
			}
		}

		private void calcPoints()
		{
			points1 = new Point[points.Length];
			points2 = new Point[points.Length];
			// With fewer than two points the loop does not run, and the outline arrays keep
			// default (0,0) points.
			for(int i = 1; i < points.Length; i++)
			{
				direction = getDirection(points[i],points[i-1]);
			
				// first time: the previous point = this point
				if(i == 1) // first time
				{
					points1[i-1] = new Point(points[i-1].X,points[i-1].Y);
					points2[i-1] = new Point(points[i-1].X,points[i-1].Y);
				}

				points1[i] = new Point(points[i].X,points[i].Y);
				points2[i] = new Point(points[i].X,points[i].Y);
				// Each point is offset across its incoming segment. The earlier point is offset
				// again when the direction turns. For (0,0),(10,0),(10,10) with Width 4: points1
				// is (0,2),(8,2),(8,10) and points2 is (0,-2),(12,-2),(12,10).
				calcPoint(direction,ref points1[i],ref points2[i]);
				if(i == 1 || direction != previousDirection)
					calcPoint(direction,ref points1[i-1],ref points2[i-1]);

				previousDirection = direction;
			}
		}

		private Direction getDirection(Point curPoint, Point previousPoint)
		{
			// Equal points count as Right.
			Direction direction = Direction.Right;
			if(curPoint.X > previousPoint.X)
				direction = Direction.Right;
			else if(curPoint.X < previousPoint.X)
				direction = Direction.Left;
			else if(curPoint.Y > previousPoint.Y)
				direction = Direction.Down;
			else if(curPoint.Y < previousPoint.Y)
				direction = Direction.Up;
			return direction;
		}
		
		private void calcPoint(Direction d, ref Point p, ref Point p2)
		{
			// p always moves to the right-hand side of travel in screen coordinates, where Y grows
			// downward, and p2 moves to the left-hand side. Vertical travel shifts X and
			// horizontal travel shifts Y.
			switch(d)
			{
				case Direction.Up:
					p.X += halfWidth;
					p2.X -= halfWidth;
					break;
				case Direction.Down:
					p.X -= halfWidth;
					p2.X += halfWidth;
					break;
				case Direction.Left:
					p.Y -= halfWidth;
					p2.Y += halfWidth;
					break;
				case Direction.Right:
					p.Y += halfWidth;
					p2.Y -= halfWidth;
					break;	
			}
		}
	}
}
