/*
 * Draws a silo shape on the g surface and shows how full it is as a percentage. draw paints the
 * whole body with brush and then the outline. Setting FillPercent rebuilds the shared point fields
 * and fills only the filled part with fillingBrush. It then draws the outline again on top.
 */
using System.Drawing;

namespace Lanrarex.Ixvario.UI.PlantItem
{
	public class Silo : Item
	{
		#region Instance Variables
		int fillPercent;
		bool useAlternate30PercentCalc;
		private int heightInterval=35;
		private int widthInterval=30;
		//polygon points
		Point point1, point2, point3, point4, point5, point6, point7;		
		Point[] curvePoints;

		#endregion

		#region Properties

		public int FillPercent
		{
			set
			{
				fillPercent=value;
				// The fill is drawn as soon as the value is set, so g and fillingBrush must
				// already be usable.
				drawContent();
			}
			get{return fillPercent;}
		}

		public bool UseAlternate30PercentCalc
		{
			get{return useAlternate30PercentCalc;}
			set{useAlternate30PercentCalc=value;}
		}
		#endregion
							
		#region Drawing Methods

		public override void draw()
		{
			this.fillWithColor();
			this.drawLines();				
		}

		private void drawLines()
		{
			g.DrawLine(pen,x,y,x+76,y);
			g.DrawLine(pen,x,y+30,x+76,y+30);
			g.DrawLine(pen,x,y,x,y+130);
			g.DrawLine(pen,x+76,y,x+76,y+130);
			g.DrawLine(pen,x,y+75,x+30,y+110);
			g.DrawLine(pen,x+76,y+75,x+46,y+110);
			g.DrawLine(pen,x,y+75,x+76,y+75);
			g.DrawLine(pen,x+30,y+110,x+46,y+110);
			g.DrawLine(pen,x,y+110,x+30,y+75);
			g.DrawLine(pen,x+76,y+110,x+46,y+75);
		}

		private void fillWithColor()
		{	
			point1=new Point(x,y);
			point2=new Point(x+76,y);
			point3=new Point(x+76,y+75);
			point4=new Point(x+46,y+110);
			point5=new Point(x+30,y+110);
			point6=new Point(x,y+75);
			point7=new Point(x,y);
			curvePoints= new Point[]{point1,point2,point3,point4,point5,point6,point7};
			g.FillPolygon(brush, curvePoints);
		}

		private void drawContent()
		{	
			// Below 30 the fill stays inside the cone between y+110 and y+75.
			if (fillPercent<30) 
			{
				if (useAlternate30PercentCalc) 
				{
					point3=new Point(x+76,y+75);
					point4=new Point(x+46,y+110);
					point5=new Point(x+30,y+110);
					point6=new Point(x,y+75);				
					point7=new Point(x,y+75);
				} 
				else 
				{
					// Scales 0–29 to 0–96 percent of the cone height; e.g. 15 gives 50, putting
					// point3 at (x+61, y+93).
					int percent = (fillPercent*100)/30;
					// A negative fillPercent is clamped to 1 percent.
					if (percent < 0) 
					{
						percent = 1;
					}
					point3=new Point(x+46+(widthInterval*(percent))/100,y+110-(heightInterval*(percent))/100);
					point4=new Point(x+46,y+110);
					point5=new Point(x+30,y+110);
					point6=new Point(x+30-(widthInterval*(percent))/100,y+110-(heightInterval*(percent))/100);				
					point7=new Point(x+46+(widthInterval*(percent))/100,y+110-(heightInterval*(percent))/100);				
				}
				curvePoints= new Point[]{point3,point4,point5,point6,point7};
			}
			else
			{
				// From 30 up, the remaining 70 points map onto 110 pixels above y+75; e.g. 65
				// gives 55, so the top edge sits at y+20.
				float fraction = (float)((float)110 * ((float)(fillPercent-30)/(float)70)); 
				float fraction1 = (float)((float)110 * ((float)(fillPercent-30)/(float)70)); 
				point1=new Point(x,y+75-(int)fraction);
				point2=new Point(x+76,y+75-(int)fraction1);
				point3=new Point(x+76,y+75);
				point4=new Point(x+46,y+110);
				point5=new Point(x+30,y+110);
				point6=new Point(x,y+75);
				point7=new Point(x,y+75-(int)fraction);
				// 110 pixels exceeds the 75 available, so values from 78 upward would rise above
				// y; these are capped at the top edge.
				if (point1.Y<(y)||point2.Y<(y)) 
				{
					point1=new Point(x,y);
					point2=new Point(x+76,y);
					point7=new Point(x,y);
				}

				curvePoints= new Point[]{point1,point2,point3,point4,point5,point6,point7};
			}
			
			// The outline is redrawn after filling so the fill does not cover it.
			g.FillPolygon(fillingBrush, curvePoints);
			drawLines();
		}
		#endregion
	}
}
