// Stands in for the BizDraw ruler (not served): a millimetre ruler whose zero sits RulerMargin pixels
// from its start, horizontal along the top of the card or vertical along its left.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BizDraw.Ruler
{
    public class RulerControl : Control
    {
        // The program's own millimetre scale (96 pixels to the inch).
        private const float PixelsPerMm = 96F / 25.4F;
        private int rulerMargin;
        private Orientation orientation = Orientation.Horizontal;

        public RulerControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.Font = new Font("Microsoft Sans Serif", 6.75F);
        }

        public int RulerMargin
        {
            get { return rulerMargin; }
            set { rulerMargin = value; this.Invalidate(); }
        }

        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            bool horizontal = orientation == Orientation.Horizontal;
            int length = horizontal ? this.Width : this.Height;
            int depth = horizontal ? this.Height : this.Width;
            using (Pen pen = new Pen(this.ForeColor))
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                int first = (int)Math.Ceiling(-rulerMargin / PixelsPerMm);
                for (int mm = first; rulerMargin + mm * PixelsPerMm < length; mm++)
                {
                    float at = rulerMargin + mm * PixelsPerMm;
                    float tick = mm % 10 == 0 ? depth / 2F : mm % 5 == 0 ? depth / 3F : depth / 5F;
                    if (horizontal)
                        g.DrawLine(pen, at, depth - tick, at, depth);
                    else
                        g.DrawLine(pen, depth - tick, at, depth, at);
                    if (mm % 10 == 0)
                    {
                        string number = (mm / 10).ToString();
                        if (horizontal)
                            g.DrawString(number, this.Font, brush, at + 1, 0);
                        else
                            g.DrawString(number, this.Font, brush, 0, at + 1);
                    }
                }
                if (horizontal)
                    g.DrawLine(pen, 0, depth - 1, length, depth - 1);
                else
                    g.DrawLine(pen, depth - 1, 0, depth - 1, length);
            }
        }
    }
}
