// Stand-in for SoftwareFX.ChartFX.Borders.GradientBackground and GradientType (ChartFX.Borders.dll): a background that
// blends the colours Color[0], Color[1], ... along a direction, at the relative positions in Position.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoftwareFX.ChartFX.Base;

namespace SoftwareFX.ChartFX.Borders
{
    public enum GradientType
    {
        LeftDiagonal
    }

    public class GradientBackground : IBackground
    {
        private readonly GradientType type;
        private readonly System.Drawing.Color[] colors = new System.Drawing.Color[] { SystemColors.Control, SystemColors.Window, System.Drawing.Color.Empty, System.Drawing.Color.Empty };
        private readonly float[] positions = new float[] { 0f, 1f, float.NaN, float.NaN };
        private readonly float[] factors = new float[] { 0f, 1f, float.NaN, float.NaN };

        public GradientBackground(GradientType type)
        {
            this.type = type;
        }

        /// <summary>The colours blended; empty entries are not used.</summary>
        public System.Drawing.Color[] Color
        {
            get { return this.colors; }
        }

        /// <summary>Relative positions (0..1) of the blend stops.</summary>
        public float[] Position
        {
            get { return this.positions; }
        }

        /// <summary>Share (0..1) of the last colour at each stop.</summary>
        public float[] Factor
        {
            get { return this.factors; }
        }

        void IBackground.Paint(Graphics graphics, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            List<System.Drawing.Color> used = new List<System.Drawing.Color>();
            foreach (System.Drawing.Color color in this.colors)
                if (!color.IsEmpty)
                    used.Add(color);
            if (used.Count == 0)
                return;
            if (used.Count == 1)
                used.Add(used[0]);
            // A left diagonal runs from the top left corner to the bottom right one.
            float angle = this.type == GradientType.LeftDiagonal ? 45f : 0f;
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds, used[0], used[used.Count - 1], angle))
            {
                List<float> stops = new List<float>();
                List<float> shares = new List<float>();
                for (int i = 0; i < this.positions.Length; i++)
                {
                    if (float.IsNaN(this.positions[i]) || float.IsNaN(this.factors[i]))
                        continue;
                    stops.Add(Math.Max(0f, Math.Min(1f, this.positions[i])));
                    shares.Add(Math.Max(0f, Math.Min(1f, this.factors[i])));
                }
                if (stops.Count >= 2 && stops[0] == 0f && stops[stops.Count - 1] == 1f)
                {
                    Blend blend = new Blend(stops.Count);
                    blend.Positions = stops.ToArray();
                    blend.Factors = shares.ToArray();
                    brush.Blend = blend;
                }
                graphics.FillRectangle(brush, bounds);
            }
        }
    }
}
