/*
 * Draws a small tank: a body 85 pixels wide and 70 high above a funnel that narrows to 35 pixels
 * wide at y + 95, filled up to a level. draw paints the body with brush, then the fill polygon
 * with fillingBrush, then the outline with pen, all on the inherited Graphics object. FillPercent
 * from 0 to 30 fills only the funnel, and 30 to 100 fills the funnel plus a band of the
 * rectangular part.
 */
using System.Drawing.Drawing2D;
using System.Drawing;


namespace Lanrarex.Ixvario.UI.PlantItem
{
    public class TankSmall : Item
    {
        public TankSmall()
            : base()
        {
            this.brush = (SolidBrush)SystemBrushes.Control;
        }
        /// <summary>
        /// The percentage value of the filled area
        /// </summary>
        int fillPercent;
        public int FillPercent
        {
            get { return fillPercent; }
            // Setting this draws the fill at once, so GraphicsObject must be set first; draw()
            // afterwards paints the body and then the fill again.
            set { fillPercent = value; drawContent(); }
        }

        public override void draw()
        {
            // The body is painted first, then the fill level, then the outline lines over both.
            fillWithColor();
            drawContent();

            g.DrawLine(pen, x, y, x + 85, y);
            g.DrawLine(pen, x, y, x, y + 70);
            g.DrawLine(pen, x + 85, y, x + 85, y + 70);
            g.DrawLine(pen, x, y + 70, x + 25, y + 95);
            g.DrawLine(pen, x + 85, y + 70, x + 60, y + 95);
            g.DrawLine(pen, x + 25, y + 95, x + 60, y + 95);
        }

        private void drawContent()
        {

            Point[] vertices = null;

            // Above 30 percent the funnel is full, so the polygon covers the whole funnel and a
            // band of the body above it.
            if (fillPercent > 30)
            {
                // Values over 100 are clamped and written back into the field, so the FillPercent
                // getter reports 100 afterwards.
                if (fillPercent > 100)
                    fillPercent = 100;

                // For example, 65 percent gives 70 * (35 / 70) = 35 pixels, so the surface sits at
                // y + 35.
                float height = 70 * ((fillPercent - 30) / 70f);

                // This uses the same formula as height, so both ends of the surface line lie at
                // the same level and the surface is drawn flat.
                float heightHighestPoint = 70 * ((fillPercent - 30) / 70f);
                
                Point firstVertex = new Point(x, (y + 70) - (int)height);
                Point secondVertex = new Point(x + 85, (y + 70) - (int)heightHighestPoint);
                Point fourthVertex = new Point(x + 85, y + 70);
                Point fifthVertex = new Point(x + 60, y + 95);
                Point seventhVertex = new Point(x + 25, y + 95);
                Point eighthVertex = new Point(x, y + 70);

                Point sixVertex = new Point(x, y - (int)height);

                // Keeps the surface from rising above the tank's rim.
                if ((firstVertex.Y < y) || (secondVertex.Y < y))
                {
                    firstVertex = new Point(x, y);
                    secondVertex = new Point(x + 85, y);
                    sixVertex = new Point(x, y);
                }

                vertices = new Point[] {firstVertex, secondVertex, fourthVertex, 
                                fifthVertex, seventhVertex, eighthVertex, sixVertex};

            }
            else
            {

                // Height in pixels of the fill within the 25 pixel high funnel; 30 percent fills it.
                int height = (fillPercent * 25) / 30;
                // A negative percent would give a negative height, so it is raised to 1 pixel and
                // still draws a thin sliver.
                if (height < 0)
                {
                    height = 1;
                }

                // The funnel walls slope at 45 degrees, so the surface widens by height on each
                // side; for example, 12 percent gives a height of 10, with the surface running
                // from x + 15 to x + 70 at y + 85.
                Point secondVertex = new Point(x + 60 + height, y + 95 - height);
                Point fifthVertex = new Point(x + 60, y + 95);
                Point seventhVertex = new Point(x + 25, y + 95);
                Point eighthVertex = new Point(x + 25 - height, y + 95 - height);
                Point tenthVertex = new Point(x + 60 + height, y + 95 - height);

                vertices = new Point[] {secondVertex, 
                                fifthVertex, seventhVertex, eighthVertex, tenthVertex};
               
            }
            g.FillPolygon(fillingBrush, vertices, FillMode.Alternate);
        }

        /// <summary>
        /// Paints the whole tank outline in the body brush as the background beneath the fill.
        /// </summary>
        private void fillWithColor() 
        {
            Point firstVertex = new Point(x, y);
            Point secondVertex = new Point(x + 85, y);
            Point fourthVertex = new Point(x + 85, y + 70);
            Point fifthVertex = new Point(x + 60, y + 95);
            Point seventhVertex = new Point(x + 25, y + 95);
            Point eighthVertex = new Point(x, y + 70);

            Point sixVertex = new Point(x, y);
            
            Point[] vertices = new Point[] {firstVertex, secondVertex, fourthVertex, 
                                fifthVertex, seventhVertex, eighthVertex, sixVertex};
            g.FillPolygon(brush, vertices, FillMode.Alternate);
        }
    }
}
