/*
 * Scales the design surface and the UserControl2 children placed on it. CenterDrawingArea sizes
 * this control from wd1, ht1 and Zoom, centres it inside MainForm.mainfrm.panel1, realigns the two
 * rulers and reports the new size to the main form through the sendhtwd delegate. ZoomInOut,
 * ZoomInOut1 and ZoomInOutfittowindow each apply one factor to the watermark font and to every
 * child's size, font, location and shadow offsets, while the four helpers chosen by
 * resizetemprorycontrol apply separate width and height deltas. The three zoom methods and
 * resizetemprorycontrol do nothing unless MainForm.mainfrm.controlsizeflag is true, and every
 * resizing path except resizecontrol sets TextLabel.txtlbl.zoomflag before it changes any child.
 */
using ZalviLin.Controls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace ZalviLin
{
    public partial class Child1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Copies this surface's gamma, brightness, contrast and hue into the main form's four
        /// track bars. A TrackBar throws ArgumentOutOfRangeException if a value lies outside its
        /// Minimum..Maximum range, so these fields must stay within the bars' ranges.
        /// </summary>
        public void chngecolor()
        {           
            MainForm.mainfrm.trackBarGamma.Value = this.gamma;
            MainForm.mainfrm.trackBar2.Value = this.brightness;
            MainForm.mainfrm.trackBar3.Value = this.contrast;
            MainForm.mainfrm.trackBar4.Value = this.hue;
        }
        /// <summary>
        /// Computes the pixel size as px * wd1 * Zoom and px * ht1 * Zoom, rounded by
        /// Convert.ToInt32. For example, wd1 = 100 and Zoom = 1 give 377.95, which becomes 378. Any
        /// exception is shown in a message box instead of propagating.
        /// </summary>
        public void CenterDrawingArea(double i)
        {
            try
            {
               
                double px = 3.779527559055118;
                width1 = Convert.ToInt32(px * wd1 * Zoom);
                height2 = Convert.ToInt32(px * ht1 * Zoom);
                this.Refresh();
                this.Size = new System.Drawing.Size(Convert.ToInt32(px * wd1 * Zoom), Convert.ToInt32(px * ht1 * Zoom));
                // When the panel is wider than the control, the control is centred horizontally;
                // when it is narrower, a fixed 20 pixel margin is used. If both widths are equal,
                // x1 keeps its previous value, and the same rules apply to y1 for the height.
                if (MainForm.mainfrm.panel1.Width > (this.Size.Width ))
                {
                    // For example, a 1000 pixel panel and a 378 pixel control give x1 = 311.
                    x1 = Math.Abs((MainForm.mainfrm.panel1.Width - this.Width)/2);
                }
                if (MainForm.mainfrm.panel1.Width < (this.Size.Width ))
                {
                    x1 = 20;
                }
                if (MainForm.mainfrm.panel1.Height > (this.Size.Height))
                {
                    y1 = Math.Abs((MainForm.mainfrm.panel1.Height - this.Height) / 2);
                }
                if (MainForm.mainfrm.panel1.Height < (this.Size.Height))
                {
                    y1 = 20;
                }
                
                this.Location = new System.Drawing.Point(x1, y1);
                // The horizontal ruler's margin adds hRuler2's width to this control's left edge,
                // and the vertical ruler's margin uses the top edge, so both ruler origins line up
                // with the drawing area's corner after it moves.
                MainForm.mainfrm.hRuler1.RulerMargin = this.Left + MainForm.mainfrm.hRuler2.Width;
                MainForm.mainfrm.hRuler2.RulerMargin = this.Top;
                // Passes the rounded width1 and height2 to MainForm.mainfrm.childhtwd through the
                // delegate, so the main form receives the same size that was just applied.
                Child1.sendhtwd c = new Child1.sendhtwd(MainForm.mainfrm.childhtwd);
                c(width1, height2);
                        c= null;
                c -= new Child1.sendhtwd(MainForm.mainfrm.childhtwd);
    }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Multiplies everything directly by i, so i is a factor rather than a percentage. For
        /// example, i = 1.25 turns a 12 point font into 15 and moves a child at (40, 80) to (50,
        /// 100). An i of 0 skips all the work.
        /// </summary>
        public void ZoomInOut(double i)
        {
            try
            {
    
                ///////////////////////////////To Zoom
                if ((i != 0) && MainForm.mainfrm.controlsizeflag)//condition for zoom i.e. zoom is not equal to zero
                {
                    if (this.watermarktext != "")
                    {
                        // The watermark font is replaced only when the rounded size is above zero;
                        // otherwise the watermark keeps its old font.
                        int size = Convert.ToInt32(this.watermarkfont.Size * i);
                        if (size > 0)
                        {
                            this.watermarkfont = new Font(this.watermarkfont.FontFamily, Convert.ToInt32(this.watermarkfont.Size * i), this.watermarkfont.Style);
                            this.Refresh();
                        }
                    }

                    TextLabel.txtlbl.zoomflag = true;
                    int size1 = 0;
                    foreach (UserControl2 c in this.Controls)
                   {
                       // Children named "UserControl2" are moved but keep their size and font;
                       // every other child is resized and gets a new font.
                       if (c.Name != "UserControl2")
                       {
                           size1 = Convert.ToInt32(c.tfont.Size * i);
                                               c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width * i), Convert.ToInt32(c.Size.Height * i));
                        // A rounded font size of zero or less is clamped to 3 points, so repeated
                        // zooming out never asks Font for a non-positive size.
                        if (size1 <= 0)
                         {
                             c.tfont = new Font( c.tfont.FontFamily, 3, c.tfont.Style);
                         }

                         else
                         {
                             c.tfont = new Font( c.tfont.FontFamily, Convert.ToInt32( c.tfont.Size * i),  c.tfont.Style);
                         }
                       }
                       c.Location = new System.Drawing.Point(Convert.ToInt32(c.Location.X * i), Convert.ToInt32(c.Location.Y * i));
                       // For a shadowed child named "Wingdingsfont", both shadow offsets are
                       // scaled by the same factor, so the shadow stays at the same relative
                       // distance from the text.
                       if (c.Name == "Wingdingsfont" && c.shadowcheck)
                       {
                           c.dupshdw1 = Convert.ToInt32(c.dupshdw1 * i);
                           c.dupshdw2 = Convert.ToInt32(c.dupshdw2 * i);
                       }
                    }
                    this.Invalidate();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Treats i as a percentage and divides by i/100, so it scales by the inverse of i. For
        /// example, i = 200 halves fonts, sizes and positions, and i = 50 doubles them. The bool b
        /// is not read.
        /// </summary>
        public void ZoomInOut1(double i,bool b)
        {
            
            try
            {
                if ((i != 0) && MainForm.mainfrm.controlsizeflag)//condition for zoom i.e. zoom is not equal to zero
                {
                    // CurrentWidth is scaled by the same inverse factor; Brush and pencilflag are
                    // then set to true.
                    CurrentWidth = Convert.ToInt32(CurrentWidth / (i / 100));
                    this.Brush = true;
                    this.pencilflag = true;

                    if (this.watermarktext != "")
                    {
                        int size = Convert.ToInt32(this.watermarkfont.Size /(i/100));
                        if (size > 0)
                        {
                            this.watermarkfont = new Font(this.watermarkfont.FontFamily, Convert.ToInt32(this.watermarkfont.Size / (i / 100)), this.watermarkfont.Style);
                            this.Refresh();
                        }
                    }

                    TextLabel.txtlbl.zoomflag = true;
                    int size1 = 0;

                  
                    foreach (UserControl2 c in this.Controls)
                   {
                       if (c.Name != "UserControl2")
                       {
                           size1 = Convert.ToInt32(c.tfont.Size / (i / 100));
                           // The size and position use 100/i while the font uses division by
                           // i/100; both give the same factor. For example, i = 125 turns a width
                           // of 200 into 160.
                           c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width  * (100/i)), Convert.ToInt32(c.Size.Height  * (100/i)));
                           if (size1 <= 0)
                           {
                               c.tfont = new Font(c.tfont.FontFamily, 3, c.tfont.Style);
                           }
                           else
                           {
                               c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(c.tfont.Size / (i / 100)), c.tfont.Style);
                           }

                       }
                       c.Location = new System.Drawing.Point(Convert.ToInt32((c.Location.X ) * (100 / i)), Convert.ToInt32((c.Location.Y )  * (100 / i)));
                       if (c.Name == "Wingdingsfont" && c.shadowcheck)
                       {
                           c.dupshdw1 = Convert.ToInt32(c.dupshdw1 * (100 / i));
                           c.dupshdw2 = Convert.ToInt32(c.dupshdw2 * (100 / i));
                       }
                    }

                    this.Invalidate();
                }
              
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Scales by f / i. For example, f = 50 and i = 100 halve every font, size, position and
        /// shadow offset, and f = 150 with i = 100 enlarges them by half. A zero i is skipped,
        /// which also avoids the division.
        /// </summary>
        public void ZoomInOutfittowindow(double i,int f)
        {
            try
            {
                if ((i != 0) && MainForm.mainfrm.controlsizeflag)//condition for zoom i.e. zoom is not equal to zero
                {
                    if (this.watermarktext != "")
                    {
                        // Because the computation is done in floating point before rounding, a 10
                        // point watermark with f = 3 and i = 4 becomes 7.5, which rounds to 8.
                        int size =Convert.ToInt32( this.watermarkfont.Size * f / i );
                        if (size > 0)
                        {
                            this.watermarkfont = new Font( this.watermarkfont.FontFamily, Convert.ToInt32(this.watermarkfont.Size * f / i), this.watermarkfont.Style);
                            this.Refresh();
                        }
                    }

                    TextLabel.txtlbl.zoomflag = true;
                    int size1 = 0;
                        foreach (UserControl2 c in this.Controls)
                    {
                        if (c.Name != "UserControl2")
                        {
                            size1 = Convert.ToInt32(c.tfont.Size * f / i );
                            c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width  * f /i ), Convert.ToInt32(c.Size.Height  * f / i));
                            if (size1 <= 0)
                            {
                                c.tfont = new Font(c.tfont.FontFamily, 3, c.tfont.Style);
                            }
                            else
                            {
                                c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(c.tfont.Size * f / i ), c.tfont.Style);
                            }

                        }
                        c.Location = new System.Drawing.Point(Convert.ToInt32((c.Location.X ) * f / i ), Convert.ToInt32((c.Location.Y)  *f / i ));
                        if (c.Name == "Wingdingsfont" && c.shadowcheck)
                        {
                            c.dupshdw1 = Convert.ToInt32(c.dupshdw1 * f / i );
                            c.dupshdw2 = Convert.ToInt32(c.dupshdw2 * f / i );
                        }
                    }
                    this.Invalidate();
                }

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Grows both axes: width, x and the first shadow offset gain wdsz of their value, and
        /// height, y and the second offset gain htsz. For example, wdsz = 0.1 and htsz = 0.3 turn a
        /// 100 by 50 child into 110 by 65, and a 10 point font into 12, because the font uses the
        /// average of the two deltas.
        /// </summary>
        public void bothtrue(double wdsz, double htsz)
        {
            TextLabel.txtlbl.zoomflag = true;
            int size = 0;

            foreach (UserControl2 c in this.Controls)
            {
                if (c.Name != "UserControl2")
                {
                    size = Convert.ToInt32(c.tfont.Size + c.tfont.Size * (wdsz + htsz) / 2);


                    c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width  + c.Size.Width * wdsz), Convert.ToInt32(c.Size.Height  + c.Size.Height * htsz));
                    if (size <= 0)
                    {
                        c.tfont = new Font(c.tfont.FontFamily, 3, c.tfont.Style);
                    }
                    else
                    {
                        c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(c.tfont.Size + c.tfont.Size * (wdsz + htsz) / 2), c.tfont.Style);
                    }
                }
                c.Location = new System.Drawing.Point(Convert.ToInt32(c.Location.X  + c.Location.X * wdsz), Convert.ToInt32(c.Location.Y  + c.Location.Y * htsz));
                if (c.Name == "Wingdingsfont" && c.shadowcheck)
                {
                    c.dupshdw1 = Convert.ToInt32(c.dupshdw1  + c.dupshdw1 * wdsz);
                    c.dupshdw2 = Convert.ToInt32(c.dupshdw2  + c.dupshdw2 * htsz);
                }
            }
            this.Invalidate();
        }
        /// <summary>
        /// Shrinks both axes by the same fractions that bothtrue adds. For example, wdsz = 0.1 and
        /// htsz = 0.3 turn a 100 by 50 child into 90 by 35 and a 10 point font into 8.
        /// </summary>
        public void bothfalse(double wdsz, double htsz)
        {
            TextLabel.txtlbl.zoomflag = true;
            int size = 0;
            foreach (UserControl2 c in this.Controls)
            {
                if (c.Name != "UserControl2")
                {
                    size = Convert.ToInt32(c.tfont.Size - c.tfont.Size * (wdsz + htsz) / 2);

                    c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width  - c.Size.Width * wdsz), Convert.ToInt32(c.Size.Height  - c.Size.Height * htsz));
                    if (size <= 0)
                    {
                        c.tfont = new Font(c.tfont.FontFamily, 3, c.tfont.Style);
                    }
                    else
                    {
                        c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(c.tfont.Size - c.tfont.Size * (wdsz + htsz) / 2), c.tfont.Style);
                    }
                }
                c.Location = new System.Drawing.Point(Convert.ToInt32(c.Location.X - c.Location.X * wdsz), Convert.ToInt32(c.Location.Y - c.Location.Y * htsz));
                if (c.Name == "Wingdingsfont" && c.shadowcheck)
                {
                    c.dupshdw1 = Convert.ToInt32(c.dupshdw1 - c.dupshdw1 * wdsz);
                    c.dupshdw2 = Convert.ToInt32(c.dupshdw2- c.dupshdw2 * htsz);
                }
            }
            this.Invalidate();
        }
        /// <summary>
        /// Grows the horizontal values by wdsz and shrinks the vertical ones by htsz. The font is
        /// still reduced by the average of both deltas; for example, wdsz = 0.2 and htsz = 0.2 make
        /// a 100 by 50 child 120 by 40 and a 10 point font 8.
        /// </summary>
        public void wdtrue(double wdsz, double htsz)
        {
            TextLabel.txtlbl.zoomflag = true;
            int size = 0;
            foreach (UserControl2 c in this.Controls)
            {
                if (c.Name != "UserControl2")
                {
                    size = Convert.ToInt32(c.tfont.Size - c.tfont.Size * (wdsz + htsz) / 2);
                    c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width + c.Size.Width * wdsz), Convert.ToInt32(c.Size.Height - c.Size.Height * htsz));
                    if (size <= 0)
                    {
                        c.tfont = new Font(c.tfont.FontFamily, 3, c.tfont.Style);
                    }
                    else
                    {
                        c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(c.tfont.Size  - c.tfont.Size * (wdsz + htsz) / 2), c.tfont.Style);
                    }
                }
                c.Location = new System.Drawing.Point(Convert.ToInt32(c.Location.X + c.Location.X * wdsz), Convert.ToInt32(c.Location.Y - c.Location.Y * htsz));
                if (c.Name == "Wingdingsfont" && c.shadowcheck)
                {
                    c.dupshdw1 = Convert.ToInt32(c.dupshdw1 + c.dupshdw1 * wdsz);
                    c.dupshdw2 = Convert.ToInt32(c.dupshdw2 - c.dupshdw2 * htsz);
                }
            }
            this.Invalidate();
        }
        /// <summary>
        /// Mirrors wdtrue: the width, x and first shadow offset shrink by wdsz, while the height, y
        /// and second offset grow by htsz. The font is again reduced by the average of both deltas,
        /// so wdsz = 0.1 and htsz = 0.1 turn a 10 point font into 9.
        /// </summary>
        public void httrue(double wdsz, double htsz)
        {
            TextLabel.txtlbl.zoomflag = true;
            int size = 0;
            foreach (UserControl2 c in this.Controls)
            {
                if (c.Name != "UserControl2")
                {
                    size = Convert.ToInt32(c.tfont.Size - c.tfont.Size * (wdsz + htsz) / 2);
                    c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width - c.Size.Width * wdsz), Convert.ToInt32(c.Size.Height + c.Size.Height * htsz));
                    if (size <= 0)
                    {
                        c.tfont = new Font(c.tfont.FontFamily, 3, c.tfont.Style);
                    }
                    else
                    {
                        c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(c.tfont.Size - c.tfont.Size * (wdsz + htsz) / 2), c.tfont.Style);
                    }
                }
                c.Location = new System.Drawing.Point(Convert.ToInt32(c.Location.X - c.Location.X * wdsz), Convert.ToInt32(c.Location.Y + c.Location.Y * htsz));
                if (c.Name == "Wingdingsfont" && c.shadowcheck)
                {
                    c.dupshdw1 = Convert.ToInt32(c.dupshdw1  - c.dupshdw1 * wdsz);
                    c.dupshdw2 = Convert.ToInt32(c.dupshdw2 + c.dupshdw2 * htsz);
                }
            }
            this.Invalidate();
        }


        //below method used for temprory resize control

        public void resizetemprorycontrol(double wdsz, double htsz, bool wflag, bool hflag)
        {
            try
            {
                if(MainForm.mainfrm.controlsizeflag )
                {
                        if (wflag)
                        {
                            if (hflag)
                            {
                                bothtrue(wdsz, htsz);
                             
                            }
                        }
                        if ((wflag == false) && (hflag == false))
                        {
                            bothfalse(wdsz, htsz);
                    
                        }
                        if (wflag)
                        {
                            if (hflag == false)
                            {
                                wdtrue(wdsz, htsz);
                                
                            }
                        }

                        if (wflag == false)
                        {
                            if (hflag == true)
                            {
                                httrue(wdsz, htsz);
                                
                            }
                        }

                }
     
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }
        /// <summary>
        /// Resizes one child and its font by the factor shown in the main form's tZoom box, not by
        /// i or f. For example, "150%" gives 1.5, so a 12 point font becomes 18 and a 100 by 40
        /// child becomes 150 by 60. The child's location is not changed.
        /// </summary>
        public void resizecontrol(UserControl2 c, double i, int f)   
        {
            // The percent sign is removed before the text is parsed, so the text must be a number
            // with an optional "%". Text that does not parse throws, and this method has no
            // handler for that exception.
            double wdsz = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / (float)100).ToString());
            int size = Convert.ToInt32(c.tfont.Size * wdsz);
            c.Size = new System.Drawing.Size(Convert.ToInt32(c.Size.Width * wdsz), Convert.ToInt32(c.Size.Height * wdsz));
            if (size <= 0)
            {
                c.tfont = new Font(c.tfont.FontFamily, 3, c.tfont.Style);
            }
            else
            {
                c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(c.tfont.Size * wdsz), c.tfont.Style);
            }
        }


        /// <summary>
        /// Records the zoom text current when this surface loads as MainForm.mainfrm.currentzoom.
        /// </summary>
        private void Child1_Load(object sender, EventArgs e)
        {
            MainForm.mainfrm.currentzoom =MainForm.mainfrm.tZoom.Text;
        }

        /// <summary>
        /// Comparison that orders children by ascending TabIndex, in the shape that
        /// List&lt;T&gt;.Sort accepts.
        /// </summary>
        private static int sortMyInputs(UserControl2 entry1, UserControl2 entry2)
        {
            return entry1.TabIndex.CompareTo(entry2.TabIndex);
        }
    }
}
