/*
 * Builds a closed rounded-rectangle path from four corner arcs of diameter d, which CloseFigure
 * joins with straight edges.
 */
namespace ZalviLin
{
    using System;
    using System.Drawing.Drawing2D;

    // Builds the outline of a rectangle with rounded corners (card faces, RoundedRec elements, cut-outs).
    public static class RoundedRectangle
    {
        public static GraphicsPath Create(int x, int y, int width, int height, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // d is capped by the shorter side. Width 100, height 40 and radius 30 give d = min(60,
            // 40) = 40, so the short ends become half circles.
            int d = Math.Min(radius * 2, Math.Min(width, height));
            // A radius of zero or less, or an empty size, gives a plain rectangle.
            if (d <= 0)
            {
                path.AddRectangle(new System.Drawing.Rectangle(x, y, width, height));
                return path;
            }
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
