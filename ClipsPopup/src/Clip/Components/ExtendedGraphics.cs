/*
 * Wraps a Graphics to draw and fill rectangles with rounded corners; radius is the corner
 * radius in pixels, and a radius of 0 gives a plain rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Clip.Components
{
    public class ExtendedGraphics
    {
        /// <summary>
        /// The Graphics is supplied by the caller and never disposed here, so the caller must keep
        /// it valid while these methods draw.
        /// </summary>
        private Graphics graphics;

        public ExtendedGraphics(Graphics graphics)
        {
            this.graphics = graphics;
        }

        public void DrawRoundRectangle(Pen pen, float x, float y, float width, float height, float radius)
        {
            // Each call builds a fresh path and disposes it once drawn, so nothing is cached
            // between calls.
            using (GraphicsPath path = getRoundRectangle(x, y, width, height, radius))
            {
                graphics.DrawPath(pen, path);
            }
        }

        public void FillRoundRectangle(Brush brush, float x, float y, float width, float height, float radius)
        {
            using (GraphicsPath path = getRoundRectangle(x, y, width, height, radius))
            {
                graphics.FillPath(brush, path);
            }
        }

        private GraphicsPath getRoundRectangle(float x, float y, float width, float height, float radius)
        {
            GraphicsPath path = new GraphicsPath();
            // d is the corner diameter, capped by the shorter side: width 100, height 30 and
            // radius 20 give Min(40, 30) = 30, so each short end becomes a half circle.
            float d = Math.Min(2 * radius, Math.Min(width, height));
            if (d <= 0)
            {
                path.AddRectangle(new RectangleF(x, y, width, height));
                return path;
            }
            // Arcs run clockwise from the top-left corner, each sweeping 90 degrees; the path
            // joins each arc to the previous one with a straight edge, and CloseFigure adds the
            // left edge.
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
