/*
 * Label that paints its own text in one of three layouts chosen by TextOrientation: the whole
 * string rotated about the control's centre, or its characters placed one by one on a circle. In
 * the circle layouts the characters either cover an arc sized by the text width or are spread
 * evenly around the full circle. RotationAngle, in degrees, turns every layout, and TextDirection
 * picks which way the characters run. Each setter calls Invalidate, so any change repaints through
 * OnPaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace Lanrarex.Ixvario.UI.Grid
{
    public class OrientationLabel : Label
    {
        /// <summary>
        /// In degrees; OnPaint converts it to radians with angle / 180 * pi wherever trigonometry
        /// needs it.
        /// </summary>
        private double rotationAngle;

        /// <summary>
        /// Holds the text in place of the base Label text, so OnPaint draws this value.
        /// </summary>
        private string text = "";

        private Orientation textOrientation;

        private Direction textDirection;

        public OrientationLabel()
        {
            rotationAngle = 0;
            textOrientation = Orientation.Rotate;
            // With the default size the smaller side is 12, giving a circle radius of 5.4 in the
            // arc and circle layouts.
            Size = new Size(105, 12);
        }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Rotation Angle")]
        public double RotationAngle
        {
            get
            {
                return rotationAngle;
            }
            set
            {
                rotationAngle = value;
                Invalidate();
            }
        }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Kind of Text Orientation")]
        public Orientation TextOrientation
        {
            get
            {
                return textOrientation;
            }
            set
            {
                textOrientation = value;
                Invalidate();
            }
        }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Direction of the Text")]
        public Direction TextDirection
        {
            get
            {
                return textDirection;
            }
            set
            {
                textDirection = value;
                Invalidate();
            }
        }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Display Text")]
        public override string Text
        {
            get
            {
                return text;
            }
            set
            {
                // Null is stored as empty so OnPaint can read text.Length without a null check.
                text = value ?? "";
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            StringFormat strF = new StringFormat();
            strF.Alignment = StringAlignment.Center;
            strF.Trimming = StringTrimming.None;
            Brush rubberBrush = new SolidBrush(ForeColor);
            float txtWidth = g.MeasureString(text, Font).Width;
            float txtHeight = g.MeasureString(text, Font).Height;
            // Radius of the circle the characters sit on: 90% of half the smaller client side, so
            // a 100 by 60 client gives 27 and the circle fits inside with a margin.
            float txtFactor = 0;
            if(ClientRectangle.Width<ClientRectangle.Height)
                txtFactor = ClientRectangle.Width * 0.9F / 2;
            else
                txtFactor = ClientRectangle.Height * 0.9F / 2;
            switch (textOrientation)
            {
                case Orientation.Arc:
                    // Angle step in radians per character: text width over the radius gives the
                    // arc as an angle, which is doubled and split across the characters. A 45-wide
                    // string of 5 characters on radius 45 gets 0.4 radians each. Empty text makes
                    // this NaN, but the loops below then do not run.
                    float arcweittheta = 2 * txtWidth / txtFactor / text.Length;
                    if (textDirection == Direction.Clockwise)
                    {
                        for (int i = 0; i < text.Length; i++)
                        {
                            // Character i sits at angle a = step * i + rotation on a circle
                            // centred at (r, r): x = r(1 - cos a), y = r(1 - sin a). The glyph is
                            // then turned by a in degrees minus 90 so it lies along the circle,
                            // and ResetTransform keeps each character's transform from adding to
                            // the next.
                            g.TranslateTransform((float)(txtFactor * (1 - Math.Cos(arcweittheta * i + rotationAngle / 180 * Math.PI))), (float)(txtFactor * (1 - Math.Sin(arcweittheta * i + rotationAngle / 180 * Math.PI))));
                            g.RotateTransform(-90 + (float)rotationAngle + (float)180 * arcweittheta * i / (float)Math.PI);
                            g.DrawString("" + text[i], Font, rubberBrush, 0, 0);
                            g.ResetTransform();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < text.Length; i++)
                        {
                            // Counter-clockwise mirrors the clockwise layout top to bottom: y uses
                            // 1 + sin a and the sign of the rotation flips.
                            g.TranslateTransform((float)(txtFactor * (1 - Math.Cos(arcweittheta * i + rotationAngle / 180 * Math.PI))), (float)(txtFactor * (1 + Math.Sin(arcweittheta * i + rotationAngle / 180 * Math.PI))));
                            g.RotateTransform(-90 - (float)rotationAngle - (float)(180 * arcweittheta * i / (float)Math.PI));
                            g.DrawString("" + text[i], Font, rubberBrush, 0, 0);
                            g.ResetTransform();
                        }
                    }
                    break;
                case Orientation.Circle:
                    if (textDirection == Direction.Clockwise)
                    {
                        for (int i = 0; i < text.Length; i++)
                        {
                            // Same placement as the arc layout, but the step is a full turn
                            // divided by the character count, so 8 characters land 45 degrees
                            // apart.
                            g.TranslateTransform((float)(txtFactor * (1 - Math.Cos(2 * Math.PI / text.Length * i + rotationAngle / 180 * Math.PI))), (float)(txtFactor * (1 - Math.Sin(2 * Math.PI / text.Length * i + rotationAngle / 180 * Math.PI))));
                            g.RotateTransform(-90 + (float)rotationAngle + 360F / text.Length * i);
                            g.DrawString("" + text[i], Font, rubberBrush, 0, 0);
                            g.ResetTransform();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < text.Length; i++)
                        {
                            g.TranslateTransform((float)(txtFactor * (1 - Math.Cos(2 * Math.PI / text.Length * i + rotationAngle / 180 * Math.PI))), (float)(txtFactor * (1 + Math.Sin(2 * Math.PI / text.Length * i + rotationAngle / 180 * Math.PI))));
                            g.RotateTransform(-90 - (float)rotationAngle - 360F / text.Length * i);
                            g.DrawString("" + text[i], Font, rubberBrush, 0, 0);
                            g.ResetTransform();
                        }

                    }
                    break;
                case Orientation.Rotate:
                    double theta = rotationAngle / 180 * Math.PI;
                    // Moves the origin so the text box, rotated by theta about its top-left
                    // corner, ends up centred. At 0 degrees this reduces to ((W - w) / 2, (H - h)
                    // / 2), and at 90 degrees to ((W + h) / 2, (H - w) / 2).
                    g.TranslateTransform(((float)ClientRectangle.Width + (float)(txtHeight * Math.Sin(theta)) - (float)(txtWidth * Math.Cos(theta))) / 2, ((float)ClientRectangle.Height - (float)(txtHeight * Math.Cos(theta)) - (float)(txtWidth * Math.Sin(theta))) / 2);
                    g.RotateTransform((float)rotationAngle);
                    g.DrawString(text, Font, rubberBrush, 0, 0);
                    g.ResetTransform();
                    break;
            }
        }
    }
}
