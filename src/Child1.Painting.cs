/*
 * Paints the Child1 design surface from its Paint handler in two stages. The first stage runs
 * unless graphicstatus is set. It fills the background by fill type (ctype) and shape (gtshpe),
 * clips the control to that shape through its Region, overlays an optional grid and watermark,
 * computes sze and marks the main form dirty. The second stage draws each child element control
 * onto this surface in the order sortMyInputs gives, choosing how to draw it from the element's
 * Name. The outline built in the first stage is kept and stroked as the border at the end, and the
 * handler reads and writes state on MainForm.mainfrm throughout.
 */
namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Windows.Forms;

    public partial class Child1 : UserControl
    {
        /// <summary>
        /// The region of a disc outline: the outer ellipse less the inner disc at (x, y), d across.
        /// libgdiplus builds new Region(path) over the whole path, ignoring its alternate fill.
        /// </summary>
        private Region discregion(int x, int y, int d)
        {
            // Worked example: width1 300, height2 200 and a disc at (110, 60) that is 80 across
            // give a 300 by 200 ellipse with an 80-pixel circle around (150, 100) cut out of it.
            // The outer ellipse is always the full width1 by height2 box from the origin, the same
            // ellipse Child1_Paint adds to its path, so the clip matches what is painted.
            GraphicsPath card = new GraphicsPath();
            card.AddEllipse(0, 0, width1, height2);
            GraphicsPath disc = new GraphicsPath();
            disc.AddEllipse(x, y, d, d);
            Region region = new Region(card);
            // Exclude changes region in place, so the returned Region already has the hole and the
            // caller can assign it directly to base.Region.
            region.Exclude(disc);
            return region;
        }

        /// <summary>
        /// Runs on every repaint. The background stage is wrapped in its own try, and the element
        /// stage in a second one. An exception in the first stage is reported and ends only that
        /// stage, so the elements are still drawn. The border is stroked last, over everything
        /// else.
        /// </summary>
        private void Child1_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // path collects the background outline. It is filled in the first stage and stroked
            // with pen at the very end when borderflag is set, so whatever a shape branch leaves
            // here becomes the border. When graphicstatus is set, or no shape string matches, path
            // stays empty and the border draws nothing.
            GraphicsPath path = new GraphicsPath();
            // The border pen uses chldbrdrclr and width chldbrdrwd. Its dash style is applied from
            // chlddash inside the first stage below.
            Pen pen = new Pen(chldbrdrclr, chldbrdrwd);
            // When graphicstatus is true, the whole first stage is replaced by the plain white
            // rectangle in the else branch further down.
            if (!graphicstatus)
            {
                try
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.None;
                    format.LineAlignment = StringAlignment.Center;
                    // watermarkopacity becomes the alpha of the watermark colour. Color.FromArgb
                    // throws for values outside 0 to 255, and the catch below then reports it and
                    // skips the rest of this stage.
                    Brush brush = new SolidBrush(Color.FromArgb(watermarkopacity, watermrkclr));
                    pen.DashStyle = chlddash;
                    // The four ctype tests, and the gtshpe tests inside each, are separate ifs
                    // rather than an else chain. A ctype or gtshpe that matches none of the
                    // strings paints no background and leaves the control's Region as it was.
                    if (ctype == "Solid Color")
                    {
                        // Painting also updates the main form. panel7 and both background-effect
                        // commands are shown or enabled only while the fill type is "Image", so
                        // every repaint brings them back in line with ctype.
                        MainForm.mainfrm.panel7.Visible = false;
                        MainForm.mainfrm.backgroundeffecttoolStripButton3.Enabled = false;
                        MainForm.mainfrm.backgroundEffectsToolStripMenuItem.Enabled = false;
                        if (gtshpe == "Rectangle")
                        {
                            this.b = new SolidBrush(clr);
                            path.AddRectangle(new Rectangle(0, 0, width1, height2));
                            e.Graphics.FillPath(this.b, path);
                            // Assigning Region clips the control to the filled shape. Outside a
                            // rounded rectangle or an ellipse, the control neither paints nor
                            // receives mouse input, and clicks reach whatever lies underneath.
                            base.Region = new Region(path);
                            this.b.Dispose();
                        }
                        if (gtshpe == "Rounded Rectangle")
                        {
                            this.b = new SolidBrush(clr);
                            // RoundedRectangle.Create returns a new path with corner radius 15,
                            // and path is reassigned to it. The border stroked at the end
                            // therefore follows this rounded outline.
                            path = RoundedRectangle.Create(0, 0, width1, height2, 15);
                            e.Graphics.FillPath(this.b, path);
                            base.Region = new Region(path);
                            this.b.Dispose();
                        }
                        if (gtshpe == "Ellipse")
                        {
                            this.b = new SolidBrush(clr);
                            path.AddEllipse(0, 0, width1, height2);
                            graphics.FillPath(this.b, path);
                            base.Region = new Region(path);
                            this.b.Dispose();
                        }
                        if (gtshpe == "Standard Size (120 * 120)")
                        {
                            this.b = new SolidBrush(clr);
                            // x and y are the inner disc's top-left corner, offset from the
                            // half-size point by stddisc1. With width1 300, height2 200 and
                            // stddisc1 40 they come to 110 and 60, and the disc is stddisc2
                            // across. Integer division rounds odd halves down: a width1 of 301
                            // gives 150.
                            int x = (width1 / 2) - stddisc1;
                            int y = (height2 / 2) - stddisc1;
                            path.AddEllipse(x, y, stddisc2, stddisc2);
                            // Both discs go into one path. Under the path's default alternate fill
                            // mode, the overlap of the inner disc with the outer ellipse is left
                            // unfilled, so the card gets a hole in the middle. discregion leaves
                            // that hole out of the Region too, so clicks there reach whatever lies
                            // underneath.
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(this.b, path);
                            base.Region = discregion(x, y, stddisc2);
                            this.b.Dispose();
                        }
                        // Same as the standard disc, but the inner disc's offset and diameter come
                        // from mindisc1 and mindisc2.
                        if (gtshpe == "Mini Size (80 * 80)")
                        {
                            this.b = new SolidBrush(clr);
                            int x = (width1 / 2) - mindisc1;
                            int y = (height2 / 2) - mindisc1;
                            path.AddEllipse(x, y, mindisc2, mindisc2);
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(this.b, path);
                            base.Region = discregion(x, y, mindisc2);
                            this.b.Dispose();
                        }
                    }
                    if (ctype == "Gradient")
                    {
                        MainForm.mainfrm.panel7.Visible = false;
                        MainForm.mainfrm.backgroundeffecttoolStripButton3.Enabled = false;
                        MainForm.mainfrm.backgroundEffectsToolStripMenuItem.Enabled = false;
                        if (gtshpe == "Rectangle")
                        {
                            // The gradient spans the whole control box. It runs horizontally from
                            // clr on the left to clrg on the right before the rotation below.
                            this.b1 = new LinearGradientBrush(new Rectangle(0, 0, width1, height2), clr, clrg, LinearGradientMode.Horizontal);
                            path.AddRectangle(new Rectangle(0, 0, width1, height2));
                            // Prepend applies the rotation ahead of the brush's existing
                            // transform, turning the gradient by anstyle degrees. The rotation is
                            // about the brush-space origin, the control's top-left corner, not its
                            // centre.
                            this.b1.RotateTransform(anstyle, MatrixOrder.Prepend);
                            e.Graphics.FillPath(this.b1, path);
                            base.Region = new Region(path);
                            this.b1.Dispose();
                        }
                        if (gtshpe == "Rounded Rectangle")
                        {
                            path = RoundedRectangle.Create(0, 0, width1, height2, 15);
                            this.b1 = new LinearGradientBrush(new Rectangle(0, 0, width1, height2), clr, clrg, LinearGradientMode.Horizontal);
                            this.b1.RotateTransform(anstyle, MatrixOrder.Prepend);
                            e.Graphics.FillPath(this.b1, path);
                            base.Region = new Region(path);
                            this.b1.Dispose();
                        }
                        if (gtshpe == "Ellipse")
                        {
                            path.AddEllipse(0, 0, width1, height2);
                            this.b1 = new LinearGradientBrush(new Rectangle(0, 0, width1, height2), clr, clrg, LinearGradientMode.Horizontal);
                            this.b1.RotateTransform(anstyle, MatrixOrder.Prepend);
                            e.Graphics.FillPath(this.b1, path);
                            base.Region = new Region(path);
                            this.b1.Dispose();
                        }
                        if (gtshpe == "Standard Size (120 * 120)")
                        {
                            int x = (width1 / 2) - stddisc1;
                            int y = (height2 / 2) - stddisc1;
                            path.AddEllipse(x, y, stddisc2, stddisc2);
                            path.AddEllipse(0, 0, width1, height2);
                            // For the disc shapes the gradient still spans the full width1 by
                            // height2 box. The ring therefore shows the same colours those pixels
                            // would have in the full ellipse.
                            this.b1 = new LinearGradientBrush(new Rectangle(0, 0, width1, height2), clr, clrg, LinearGradientMode.Horizontal);
                            this.b1.RotateTransform(anstyle, MatrixOrder.Prepend);
                            e.Graphics.FillPath(this.b1, path);
                            base.Region = discregion(x, y, stddisc2);
                            this.b1.Dispose();
                        }
                        if (gtshpe == "Mini Size (80 * 80)")
                        {
                            int x = (width1 / 2) - mindisc1;
                            int y = (height2 / 2) - mindisc1;
                            path.AddEllipse(x, y, mindisc2, mindisc2);
                            path.AddEllipse(0, 0, width1, height2);
                            this.b1 = new LinearGradientBrush(new Rectangle(0, 0, width1, height2), clr, clrg, LinearGradientMode.Horizontal);
                            this.b1.RotateTransform(anstyle, MatrixOrder.Prepend);
                            e.Graphics.FillPath(this.b1, path);
                            base.Region = discregion(x, y, mindisc2);
                            this.b1.Dispose();
                        }
                    }
                    if (ctype == "Image")
                    {
                        MainForm.mainfrm.panel7.Visible = true;
                        // pictureBox5 on the main form previews the background image.
                        MainForm.mainfrm.pictureBox5.BackgroundImage = dskimg;
                        MainForm.mainfrm.backgroundeffecttoolStripButton3.Enabled = true;
                        MainForm.mainfrm.backgroundEffectsToolStripMenuItem.Enabled = true;
                        // image is a new Bitmap copied from dskimg. The texture brush works on
                        // this copy, which each shape branch disposes after filling, so dskimg
                        // itself is left untouched.
                        Bitmap image = new Bitmap(dskimg);
                        // imgfiller selects the wrap mode. "Stretch" and the empty string both use
                        // the constructor that takes no WrapMode. Every variant passes the full
                        // image rectangle, so the texture is laid down at the image's own pixel
                        // size.
                        if ((imgfiller == "Stretch") || (imgfiller == ""))
                        {
                            this.tBrush = new TextureBrush(image, new Rectangle(0, 0, image.Width, image.Height));
                        }
                        if (imgfiller == "Tile")
                        {
                            this.tBrush = new TextureBrush(image, WrapMode.Tile, new Rectangle(0, 0, image.Width, image.Height));
                        }
                        if (imgfiller == "TileFlipX")
                        {
                            this.tBrush = new TextureBrush(image, WrapMode.TileFlipX, new Rectangle(0, 0, image.Width, image.Height));
                        }
                        if (imgfiller == "TileFlipXY")
                        {
                            this.tBrush = new TextureBrush(image, WrapMode.TileFlipXY, new Rectangle(0, 0, image.Width, image.Height));
                        }
                        if (imgfiller == "TileFlipY")
                        {
                            this.tBrush = new TextureBrush(image, WrapMode.TileFlipY, new Rectangle(0, 0, image.Width, image.Height));
                        }
                        if (imgfiller == "Clamp")
                        {
                            this.tBrush = new TextureBrush(image, WrapMode.Clamp, new Rectangle(0, 0, image.Width, image.Height));
                        }
                        // In each shape branch the texture brush and the copied bitmap are
                        // disposed right after the fill. The Region is set the same way as for the
                        // other fill types.
                        if (gtshpe == "Rectangle")
                        {
                            path.AddRectangle(new Rectangle(0, 0, width1, height2));
                            e.Graphics.FillPath(this.tBrush, path);
                            base.Region = new Region(path);
                            this.tBrush.Dispose();
                            image.Dispose();
                        }
                        if (gtshpe == "Rounded Rectangle")
                        {
                            path = RoundedRectangle.Create(0, 0, width1, height2, 15);
                            e.Graphics.FillPath(this.tBrush, path);
                            base.Region = new Region(path);
                            this.tBrush.Dispose();
                            image.Dispose();
                        }
                        if (gtshpe == "Ellipse")
                        {
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(this.tBrush, path);
                            base.Region = new Region(path);
                            this.tBrush.Dispose();
                            image.Dispose();
                        }
                        if (gtshpe == "Standard Size (120 * 120)")
                        {
                            int x = (width1 / 2) - stddisc1;
                            int y = (height2 / 2) - stddisc1;
                            path.AddEllipse(x, y, stddisc2, stddisc2);
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(this.tBrush, path);
                            base.Region = discregion(x, y, stddisc2);
                            this.tBrush.Dispose();
                            image.Dispose();
                        }
                        if (gtshpe == "Mini Size (80 * 80)")
                        {
                            int x = (width1 / 2) - mindisc1;
                            int y = (height2 / 2) - mindisc1;
                            path.AddEllipse(x, y, mindisc2, mindisc2);
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(this.tBrush, path);
                            base.Region = discregion(x, y, mindisc2);
                            this.tBrush.Dispose();
                            image.Dispose();
                        }
                    }
                    if (ctype == "Style")
                    {
                        MainForm.mainfrm.panel7.Visible = false;
                        MainForm.mainfrm.backgroundeffecttoolStripButton3.Enabled = false;
                        MainForm.mainfrm.backgroundEffectsToolStripMenuItem.Enabled = false;
                        // For the "Style" fill, imgfiller names a hatch pattern rather than a wrap
                        // mode. stylefiller's result becomes the HatchStyle, and clr and clrg
                        // serve as the hatch foreground and background colours.
                        this.style = this.stylefiller(imgfiller);
                        if (gtshpe == "Rectangle")
                        {
                            HatchBrush brush3 = new HatchBrush(this.style, clr, clrg);
                            path.AddRectangle(new Rectangle(0, 0, width1, height2));
                            e.Graphics.FillPath(brush3, path);
                            base.Region = new Region(path);
                            brush3.Dispose();
                        }
                        if (gtshpe == "Rounded Rectangle")
                        {
                            path = RoundedRectangle.Create(0, 0, width1, height2, 15);
                            HatchBrush brush4 = new HatchBrush(this.style, clr, clrg);
                            e.Graphics.FillPath(brush4, path);
                            base.Region = new Region(path);
                            brush4.Dispose();
                        }
                        if (gtshpe == "Ellipse")
                        {
                            HatchBrush brush5 = new HatchBrush(this.style, clr, clrg);
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(brush5, path);
                            base.Region = new Region(path);
                            brush5.Dispose();
                        }
                        if (gtshpe == "Standard Size (120 * 120)")
                        {
                            HatchBrush brush6 = new HatchBrush(this.style, clr, clrg);
                            int x = (width1 / 2) - stddisc1;
                            int y = (height2 / 2) - stddisc1;
                            path.AddEllipse(x, y, stddisc2, stddisc2);
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(brush6, path);
                            base.Region = discregion(x, y, stddisc2);
                            brush6.Dispose();
                        }
                        if (gtshpe == "Mini Size (80 * 80)")
                        {
                            HatchBrush brush7 = new HatchBrush(this.style, clr, clrg);
                            int x = (width1 / 2) - mindisc1;
                            int y = (height2 / 2) - mindisc1;
                            path.AddEllipse(x, y, mindisc2, mindisc2);
                            path.AddEllipse(0, 0, width1, height2);
                            e.Graphics.FillPath(brush7, path);
                            base.Region = discregion(x, y, mindisc2);
                            brush7.Dispose();
                        }
                    }
                    // Smoothing is raised only after the background fill. The background shape is
                    // therefore drawn with the Graphics' incoming mode, and the grid and watermark
                    // are drawn in high quality.
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    // Dotted grid spacing is 20 × 0.4 = 8 pixels. At each grid point a line from
                    // (i, j) to (i + 1, j) leaves a dot. Both loops include the far edge, so
                    // width1 400 gives dots at x = 0, 8, …, 400, which is 51 columns.
                    float dotscale = 0.4f;
                    Pen pen2 = new Pen(gridcolor);
                    if (MainForm.mainfrm.gridview)
                    {
                        // grid mirrors MainForm.mainfrm.gridview. It is set true here and false
                        // just below when the grid view is off.
                        grid = true;
                        if (MainForm.mainfrm.gridtype == "Dotted Grid")
                        {
                            for (float i = 0f; i <= width1; i += 20f * dotscale)
                            {
                                for (float j = 0f; j <= height2; j += 20f * dotscale)
                                {
                                    e.Graphics.DrawLine(pen2, new Point((int) i, (int) j), new Point(((int) i) + 1, (int) j));
                                }
                            }
                        }
                        if (MainForm.mainfrm.gridtype == "Checked Grid")
                        {
                            // Checked-grid lines start at gridsize and stop before width1 and
                            // height2, so no line lies on the control's edges. gridsize 25 and
                            // width1 100 give vertical lines at 25, 50 and 75. The loops advance
                            // by gridsize, so they end only when it is positive.
                            for (int k = gridsize; k < width1; k += gridsize)
                            {
                                graphics.DrawLine(pen2, k, 0, k, height2);
                            }
                            for (int m = gridsize; m < height2; m += gridsize)
                            {
                                graphics.DrawLine(pen2, 0, m, width1, m);
                            }
                        }
                    }
                    pen2.Dispose();
                    if (!MainForm.mainfrm.gridview)
                    {
                        grid = false;
                    }
                    // The watermark text is measured in watermarkfont on every paint, even when
                    // the watermark is turned off.
                    SizeF textsize = e.Graphics.MeasureString(watermarktext, watermarkfont);
                    if (watermarkcheck)
                    {
                        // The measured width is capped at the control width before the box is
                        // sized below.
                        if (textsize.Width > base.Width)
                        {
                            textsize.Width = base.Width;
                        }
                        // The box height grows with the text width: 2 lines under 120, 4 up to
                        // 380, 6 up to 760, 8 up to 1140, 10 up to 1520 and 12 beyond. The width
                        // shrinks by chldbrdrwd, except under 120, where it grows by 10. For
                        // example, 250 × 20 with a border of 2 becomes 248 × 80. Widths of exactly
                        // 120, 380, 760, 1140 or 1520 match no branch and keep their measured
                        // size.
                        if ((textsize.Width > 380f) && (textsize.Width < 760f))
                        {
                            textsize = new Size(Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height * 6f));
                        }
                        else if ((textsize.Width > 120f) && (textsize.Width < 380f))
                        {
                            textsize = new Size(Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height * 4f));
                        }
                        else if (textsize.Width < 120f)
                        {
                            textsize = new Size(Convert.ToInt32(textsize.Width + 10f), Convert.ToInt32(textsize.Height * 2f));
                        }
                        else if ((textsize.Width > 760f) && (textsize.Width < 1140f))
                        {
                            textsize = new Size(Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height * 8f));
                        }
                        else if ((textsize.Width > 1140f) && (textsize.Width < 1520f))
                        {
                            textsize = new Size(Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height * 10f));
                        }
                        else if (textsize.Width > 1520f)
                        {
                            textsize = new Size(Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height * 12f));
                        }
                        if (watermarkposition == "Top")
                        {
                            // left centres the box horizontally, and Math.Abs keeps it
                            // non-negative when the box is wider than width1. With width1 400 and
                            // a box 248 wide, left is 76. The layout rectangle starts at 76 +
                            // chldbrdrwd, 20 pixels from the top, and is 15 pixels taller than the
                            // box. DrawString wraps the text inside it.
                            int left = (int) Math.Abs((width1 - textsize.Width) / 2f);
                            Rectangle rect = new Rectangle(left + chldbrdrwd, 20, Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height) + 15);
                            e.Graphics.DrawString(watermarktext, watermarkfont, brush, rect);
                        }
                        if (watermarkposition == "Center")
                        {
                            int left = (int) Math.Abs((width1 - textsize.Width) / 2f);
                            // top centres the box vertically the same way. height2 300 and a box
                            // 80 high give 110.
                            int top = (int) Math.Abs((height2 - textsize.Height) / 2f);
                            Rectangle rect = new Rectangle(left + chldbrdrwd, top, Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height) + 15);
                            e.Graphics.DrawString(watermarktext, watermarkfont, brush, rect);
                        }
                        if (watermarkposition == "Bottom")
                        {
                            int left = (int) Math.Abs((width1 - textsize.Width) / 2f);
                            // top is height2 minus the box height. The layout rectangle adds 15 to
                            // that height, so it reaches 15 pixels below height2.
                            int top = (int) Math.Abs(height2 - textsize.Height);
                            Rectangle rect = new Rectangle(left + chldbrdrwd, top, Convert.ToInt32(textsize.Width - chldbrdrwd), Convert.ToInt32(textsize.Height) + 15);
                            e.Graphics.DrawString(watermarktext, watermarkfont, brush, rect);
                        }
                        if (watermarkposition == "Diagonal X")
                        {
                            // Translate, rotate, translate back turns the drawing 50 degrees
                            // clockwise about (width1 / 2, height2 / 2). The text is then centred
                            // both ways by format in a layout rectangle the size of the whole
                            // control.
                            e.Graphics.TranslateTransform((float) (width1 / 2), (float) (height2 / 2));
                            e.Graphics.RotateTransform(50f);
                            e.Graphics.TranslateTransform((float) (-(width1 / 2)), (float) (-(height2 / 2)));
                            Rectangle layoutRectangle = new Rectangle(0, 0, base.Width, base.Height);
                            e.Graphics.DrawString(watermarktext, watermarkfont, brush, layoutRectangle, format);
                        }
                        if (watermarkposition == "Diagonal Y")
                        {
                            e.Graphics.TranslateTransform((float) (width1 / 2), (float) (height2 / 2));
                            // 310 degrees is 50 degrees counter-clockwise, which mirrors the
                            // "Diagonal X" slant.
                            e.Graphics.RotateTransform(310f);
                            e.Graphics.TranslateTransform((float) (-(width1 / 2)), (float) (-(height2 / 2)));
                            Rectangle layoutRectangle = new Rectangle(0, 0, base.Width, base.Height);
                            e.Graphics.DrawString(watermarktext, watermarkfont, brush, layoutRectangle, format);
                        }
                    }
                    else
                    {
                        watermarkcheck = false;
                    }
                    // Clears any diagonal rotation, so the element stage starts from an
                    // untransformed Graphics.
                    e.Graphics.ResetTransform();
                    brush.Dispose();
                    format.Dispose();
                    // sze scales wd by ht. If both are at most 200, it grows by half: 200 × 200
                    // becomes 300 × 300. If both exceed 200, it halves: 400 × 400 becomes 200 ×
                    // 200, and 201 × 201 becomes 101 × 101 under integer division. A width of at
                    // least 200 with a height under 200 grows by a quarter: 300 × 100 becomes 375
                    // × 125. The mirrored case turns 100 × 300 into 125 × 375.
                    if ((wd <= 200) && (ht <= 200))
                    {
                        sze = new Size(wd + (wd / 2), ht + (ht / 2));
                    }
                    else if ((wd > 200) && (ht > 200))
                    {
                        sze = new Size(wd - (wd / 2), ht - (ht / 2));
                    }
                    else if ((wd >= 200) && (ht < 200))
                    {
                        sze = new Size(wd + (wd / 4), ht + (ht / 4));
                    }
                    else if ((ht >= 200) && (wd < 200))
                    {
                        sze = new Size(wd + (wd / 4), ht + (ht / 4));
                    }
                    else if ((ht == wd) && (ht > 200))
                    {
                        sze = new Size(wd - (wd / 2), ht - (ht / 2));
                    }
                    else if ((ht == wd) && (ht < 200))
                    {
                        sze = new Size(wd + (wd / 2), ht + (ht / 2));
                    }
                    else if ((wd == 200) && (ht > 200))
                    {
                        sze = new Size(wd + (wd / 4), ht + (ht / 4));
                    }
                    else if ((ht == 200) && (wd > 200))
                    {
                        sze = new Size(wd + (wd / 4), ht + (ht / 4));
                    }
                    // dirty is set on every paint that finishes the first stage without an
                    // exception, whether or not anything changed.
                    MainForm.mainfrm.dirty = true;
                }
                catch (Exception exception)
                {
                    // An exception here skips the remaining steps of the first stage for this
                    // paint, including sze and dirty. The element stage below still runs.
                    MessageBox.Show(this, exception.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // The graphicstatus page is a fixed 359 × 454 white rectangle. The Region is set
                // to the same rectangle, regardless of width1 and height2.
                this.b = new SolidBrush(Color.White);
                GraphicsPath path2 = new GraphicsPath();
                Rectangle rect2 = new Rectangle(0, 0, 359, 454);
                path2.AddRectangle(rect2);
                e.Graphics.FillPath(this.b, path2);
                base.Region = new Region(path2);
            }
            try
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                GraphicsPath path4 = new GraphicsPath();
                StringFormat format2 = new StringFormat();
                format2.Alignment = StringAlignment.Center;
                format2.Trimming = StringTrimming.None;
                mainlist.Clear();
                // Every child must be a Controls.UserControl2. The foreach cast throws for any
                // other type, and the catch at the end of this stage reports it before any element
                // is drawn. Children named "UserControl2" are left out of painting.
                foreach (Controls.UserControl2 control in base.Controls)
                {
                    if (control.Name != "UserControl2")
                    {
                        mainlist.Add(control);
                    }
                }
                // sortMyInputs decides the paint order. Elements later in mainlist are drawn over
                // earlier ones. mainlist is emptied before it is filled and again after the loop, so
                // the next paint does not draw duplicates, also when an exception interrupted the loop.
                mainlist.Sort(new Comparison<Controls.UserControl2>(sortMyInputs));
                foreach (Controls.UserControl2 control2 in mainlist)
                {
                    // font is a fresh copy of the element's tfont for this iteration. It is
                    // disposed at the end of the iteration and, for Wingdings glyphs, swapped for
                    // a differently sized font.
                    Font font = new Font(control2.tfont.FontFamily, control2.tfont.Size, control2.tfont.Style);
                    // Vector shapes share path4, which is reset first. Each outline is built from
                    // control2.Bounds, which is in this control's coordinates, so the shape is
                    // painted on this surface at the element's position.
                    if ((control2.Name == "UserControlrec") || (control2.Name == "UserControl_traingle") || (control2.Name == "UserControl1") || (control2.Name == "CustomPolygon") || (control2.Name == "Diamond") || (control2.Name == "Pieshape") || (control2.Name == "UserControl_star") || (control2.Name == "RoundedRec") || (control2.Name == "wordart") || (control2.Name == "balloon1rotate") || (control2.Name == "Arc"))
                    {
                        path4.Reset();
                        // The element control's own Region is released and cleared on every paint,
                        // so the element control itself is not clipped to any shape.
                        if (control2.Region != null)
                        {
                            control2.Region.Dispose();
                            control2.Region = null;
                        }
                        if (control2.Name == "UserControlrec")
                        {
                            this.nwrec = control2.Bounds;
                            path4.AddRectangle(this.nwrec);
                        }
                        if (control2.Name == "UserControl_traingle")
                        {
                            this.nwrec = control2.Bounds;
                            // The triangle's corners are bottom-left, bottom-right and top-middle.
                            // Bounds (10, 20, 100, 60) give (10, 80), (110, 80) and (60, 20).
                            Point[] points = new Point[3];
                            points[0] = new Point(this.nwrec.Location.X, this.nwrec.Location.Y + this.nwrec.Height);
                            points[1] = new Point(this.nwrec.Location.X + this.nwrec.Width, this.nwrec.Location.Y + this.nwrec.Height);
                            points[2] = new Point(this.nwrec.Location.X + (this.nwrec.Width / 2), this.nwrec.Location.Y);
                            path4.AddPolygon(points);
                        }
                        if (control2.Name == "UserControl1")
                        {
                            this.nwrec = control2.Bounds;
                            path4.AddEllipse(this.nwrec);
                        }
                        if (control2.Name == "CustomPolygon")
                        {
                            this.nwrec = control2.Bounds;
                            // The eight points alternate between corners and inward notches:
                            // top-left, (w/2, h/4), top-right, (3w/4, h/2), bottom-right, (w/2,
                            // 3h/4), bottom-left and (w/4, h/2), all relative to the top-left
                            // corner. For 100 × 80 at the origin, the notches fall at (50, 20),
                            // (75, 40), (50, 60) and (25, 40).
                            Point[] points = new Point[8];
                            points[0] = new Point(this.nwrec.Location.X, this.nwrec.Location.Y);
                            points[1] = new Point(this.nwrec.Location.X + (this.nwrec.Width / 2), this.nwrec.Location.Y + (this.nwrec.Height / 4));
                            points[2] = new Point(this.nwrec.Location.X + this.nwrec.Width, this.nwrec.Location.Y);
                            points[3] = new Point(this.nwrec.Location.X + ((this.nwrec.Width * 3) / 4), this.nwrec.Location.Y + (this.nwrec.Height / 2));
                            points[4] = new Point(this.nwrec.Location.X + this.nwrec.Width, this.nwrec.Location.Y + this.nwrec.Height);
                            points[5] = new Point(this.nwrec.Location.X + (this.nwrec.Width / 2), this.nwrec.Location.Y + ((this.nwrec.Height * 3) / 4));
                            points[6] = new Point(this.nwrec.Location.X, this.nwrec.Location.Y + this.nwrec.Height);
                            points[7] = new Point(this.nwrec.Location.X + (this.nwrec.Width / 4), this.nwrec.Location.Y + (this.nwrec.Height / 2));
                            path4.AddPolygon(points);
                        }
                        if (control2.Name == "Diamond")
                        {
                            this.nwrec = control2.Bounds;
                            // The diamond's vertices are the midpoints of the left, top, right and
                            // bottom sides of the bounds.
                            Point[] points = new Point[4];
                            points[0] = new Point(this.nwrec.Location.X, this.nwrec.Location.Y + (this.nwrec.Height / 2));
                            points[1] = new Point(this.nwrec.Location.X + (this.nwrec.Width / 2), this.nwrec.Location.Y);
                            points[2] = new Point(this.nwrec.Location.X + this.nwrec.Width, this.nwrec.Location.Y + (this.nwrec.Height / 2));
                            points[3] = new Point(this.nwrec.Location.X + (this.nwrec.Width / 2), this.nwrec.Location.Y + this.nwrec.Height);
                            path4.AddPolygon(points);
                        }
                        if (control2.Name == "Pieshape")
                        {
                            this.nwrec = control2.Bounds;
                            // GDI+ angles run clockwise from the positive x-axis. The pie starts
                            // at 180 degrees (left), sweeps 270 degrees through top and right, and
                            // ends at 90 degrees (bottom), leaving out the bottom-left quarter.
                            path4.AddPie(this.nwrec.Location.X, this.nwrec.Location.Y, this.nwrec.Width, this.nwrec.Height, 180f, 270f);
                        }
                        if (control2.Name == "RoundedRec")
                        {
                            this.nwrec = control2.Bounds;
                            // Create returns a new path, and path4 is reassigned to it. Later
                            // elements in this loop reset and reuse that path.
                            path4 = RoundedRectangle.Create(this.nwrec.Location.X, this.nwrec.Location.Y, this.nwrec.Width, this.nwrec.Height, 15);
                        }
                        if (control2.Name == "wordart")
                        {
                            this.nwrec = control2.Bounds;
                            // Casting font.Size to int drops the fraction, so 10.5 becomes 10, and
                            // the style is passed as its integer flags. format2 centres the text
                            // horizontally within the element's bounds.
                            path4.AddString(control2.Wordtext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                        }
                        if (control2.Name == "Arc")
                        {
                            this.nwrec = control2.Bounds;
                            // The arc is an open figure. FillPath fills it as if its two ends were
                            // joined by a straight line, while DrawPath strokes only the curve.
                            path4.AddArc(this.nwrec, (float) control2.arcstartangle, (float) control2.arcsweepangle);
                        }
                        if (control2.Name == "UserControl_star")
                        {
                            this.nwrec = control2.Bounds;
                            // The ten star vertices are 64ths of the bounds, computed in integer
                            // arithmetic before being stored as floats. For 64 × 64 at the origin
                            // they are (32,0), (42,19), (64,22), (48,38), (52,64), (32,52),
                            // (12,64), (16,38), (0,22) and (22,19).
                            PointF[] points = new PointF[10];
                            points[0].X = this.nwrec.X + (this.nwrec.Width / 2);
                            points[0].Y = this.nwrec.Y;
                            points[1].X = this.nwrec.X + ((42 * this.nwrec.Width) / 64);
                            points[1].Y = this.nwrec.Y + ((19 * this.nwrec.Height) / 64);
                            points[2].X = this.nwrec.X + this.nwrec.Width;
                            points[2].Y = this.nwrec.Y + ((22 * this.nwrec.Height) / 64);
                            points[3].X = this.nwrec.X + ((48 * this.nwrec.Width) / 64);
                            points[3].Y = this.nwrec.Y + ((38 * this.nwrec.Height) / 64);
                            points[4].X = this.nwrec.X + ((52 * this.nwrec.Width) / 64);
                            points[4].Y = this.nwrec.Y + this.nwrec.Height;
                            points[5].X = this.nwrec.X + (this.nwrec.Width / 2);
                            points[5].Y = this.nwrec.Y + ((52 * this.nwrec.Height) / 64);
                            points[6].X = this.nwrec.X + ((12 * this.nwrec.Width) / 64);
                            points[6].Y = this.nwrec.Y + this.nwrec.Height;
                            points[7].X = this.nwrec.X + (this.nwrec.Width / 4);
                            points[7].Y = this.nwrec.Y + ((38 * this.nwrec.Height) / 64);
                            points[8].X = this.nwrec.X;
                            points[8].Y = this.nwrec.Y + ((22 * this.nwrec.Height) / 64);
                            points[9].X = this.nwrec.X + ((22 * this.nwrec.Width) / 64);
                            points[9].Y = this.nwrec.Y + ((19 * this.nwrec.Height) / 64);
                            path4.AddPolygon(points);
                        }
                        // The element is rotated by control2.rotate about its centre, found by
                        // integer division: Bounds (10, 20, 100, 60) give (60, 50). The transform
                        // is reset before and after, so rotations do not build up across elements.
                        e.Graphics.ResetTransform();
                        e.Graphics.TranslateTransform((float) (this.nwrec.Location.X + (this.nwrec.Width / 2)), (float) (this.nwrec.Location.Y + (this.nwrec.Height / 2)));
                        e.Graphics.RotateTransform((float) control2.rotate);
                        e.Graphics.TranslateTransform((float) (-(this.nwrec.Location.X + (this.nwrec.Width / 2))), (float) (-(this.nwrec.Location.Y + (this.nwrec.Height / 2))));
                        // transparency becomes the alpha of both fill colours. Values outside 0 to
                        // 255 throw, which ends this stage through the catch below.
                        Color fill1 = Color.FromArgb(control2.transparency, control2.color1);
                        Color fill2 = Color.FromArgb(control2.transparency, control2.color2);
                        Pen pen2 = new Pen(control2._color, (float) control2._borderwidth);
                        pen2.DashStyle = control2._dashstyle;
                        // "Fill Color :" and "Fill Gradient :" share one gradient brush laid over
                        // the bounds at _gradientangle. When color1 and color2 are equal, the
                        // result is a flat fill. The border is drawn after the fill, so it sits on
                        // top.
                        if ((control2.hatchstyle == "Fill Gradient :") || (control2.hatchstyle == "Fill Color :"))
                        {
                            LinearGradientBrush brush2 = new LinearGradientBrush(this.nwrec, fill1, fill2, (float) control2._gradientangle);
                            graphics.FillPath(brush2, path4);
                            if (control2.toolbordercheck)
                            {
                                graphics.DrawPath(pen2, path4);
                            }
                            brush2.Dispose();
                        }
                        if (control2.hatchstyle == "Fill Style :")
                        {
                            HatchBrush brush4 = new HatchBrush(control2.Hatch, fill1, fill2);
                            graphics.FillPath(brush4, path4);
                            if (control2.toolbordercheck)
                            {
                                graphics.DrawPath(pen2, path4);
                            }
                            brush4.Dispose();
                        }
                        // "None" or an empty hatchstyle fills with a fully transparent brush. Only
                        // the border, when toolbordercheck is set, shows.
                        if ((control2.hatchstyle == "None") || (control2.hatchstyle == ""))
                        {
                            LinearGradientBrush brush5 = new LinearGradientBrush(this.nwrec, Color.Transparent, Color.Transparent, LinearGradientMode.Horizontal);
                            graphics.FillPath(brush5, path4);
                            if (control2.toolbordercheck)
                            {
                                graphics.DrawPath(pen2, path4);
                            }
                            brush5.Dispose();
                        }
                        if (control2.hatchstyle == "Image :")
                        {
                            // img is copied into a new Bitmap for the texture brush, and the copy
                            // is disposed once the shape is filled. The texture is tiled at the
                            // image's own pixel size.
                            Bitmap bitmap = new Bitmap(control2.img);
                            TextureBrush brush6 = new TextureBrush(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                            graphics.FillPath(brush6, path4);
                            if (control2.toolbordercheck)
                            {
                                graphics.DrawPath(pen2, path4);
                            }
                            brush6.Dispose();
                            bitmap.Dispose();
                        }
                        e.Graphics.ResetTransform();
                        pen2.Dispose();
                    }
                    if (control2.Name == "Wingdingsfont")
                    {
                        // rect is the element's bounds shifted by dupshdw1 and dupshdw2, and it is
                        // where the shadow glyph is laid out. Bounds (10, 20, 80, 50) with offsets
                        // 3 and 4 give (13, 24, 80, 50).
                        this.nwrec = control2.Bounds;
                        Rectangle rect = new Rectangle(this.nwrec.Location.X + Convert.ToInt32(control2.dupshdw1), this.nwrec.Location.Y + Convert.ToInt32(control2.dupshdw2), this.nwrec.Width, this.nwrec.Height);
                        // The glyph size is the smaller side of the bounds: 80 × 50 gives 50. If
                        // either side is 0, the copy of tfont is kept. Font(string, float) treats
                        // the size as points, while AddString below uses the truncated Size as the
                        // em height in path units.
                        int emsize = Math.Min(this.nwrec.Width, this.nwrec.Height);
                        if (emsize != 0)
                        {
                            font.Dispose();
                            font = new Font(control2.Wingfontname, (float) emsize);
                        }
                        path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                        Color fill1 = Color.FromArgb(control2.transparency, control2.color1);
                        Color fill2 = Color.FromArgb(control2.transparency, control2.color2);
                        Pen pen3 = new Pen(control2._color, (float) control2._borderwidth);
                        pen3.DashStyle = control2._dashstyle;
                        graphics.ResetTransform();
                        // Uses the same rotate-about-centre steps as the vector shapes, with
                        // control2.rotate.
                        graphics.TranslateTransform((float) (this.nwrec.Location.X + (this.nwrec.Width / 2)), (float) (this.nwrec.Location.Y + (this.nwrec.Height / 2)));
                        graphics.RotateTransform((float) control2.rotate);
                        graphics.TranslateTransform((float) (-(this.nwrec.Location.X + (this.nwrec.Width / 2))), (float) (-(this.nwrec.Location.Y + (this.nwrec.Height / 2))));
                        if ((control2.hatchstyle == "Fill Gradient :") || (control2.hatchstyle == "Fill Color :"))
                        {
                            LinearGradientBrush brush7 = new LinearGradientBrush(this.nwrec, fill1, fill2, (float) control2._gradientangle);
                            // Both ends of brush8 are shdwcolr, so the shadow is a solid colour.
                            // The element's transparency is not applied to it.
                            LinearGradientBrush brush8 = new LinearGradientBrush(this.nwrec, control2.shdwcolr, control2.shdwcolr, (float) control2._gradientangle);
                            if (control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush7, path4);
                                // The shadow sequence works in three steps. It fills the glyph,
                                // then adds the offset glyph to the same path and fills everything
                                // with the shadow colour. It then empties the path, adds the glyph
                                // alone and fills it, so the main glyph ends up on top of its shadow.
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, rect, format2);
                                if (control2.toolbordercheck)
                                {
                                    // At this point path4 holds both the glyph and its offset
                                    // copy, so the border outlines both.
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush8, path4);
                                path4.Reset();
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush7, path4);
                            }
                            if (!control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                // The outline is drawn before the fill, so the fill covers the
                                // inner half of the stroke and only its outer half stays visible.
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush7, path4);
                            }
                            brush7.Dispose();
                            brush8.Dispose();
                        }
                        if (control2.hatchstyle == "Fill Style :")
                        {
                            HatchBrush brush9 = new HatchBrush(control2.Hatch, fill1, fill2);
                            // brush10 uses shdwcolr for both hatch colours, so the shadow shows as
                            // a solid colour whatever the pattern.
                            HatchBrush brush10 = new HatchBrush(control2.Hatch, control2.shdwcolr, control2.shdwcolr);
                            if (control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush9, path4);
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, rect, format2);
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush10, path4);
                                path4.Reset();
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush9, path4);
                            }
                            if (!control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush9, path4);
                            }
                            brush9.Dispose();
                            brush10.Dispose();
                        }
                        if ((control2.hatchstyle == "None") || (control2.hatchstyle == ""))
                        {
                            // Both brushes span the bounds horizontally. brush11 is fully
                            // transparent, and brush12 is a solid shdwcolr for the shadow.
                            LinearGradientBrush brush11 = new LinearGradientBrush(this.nwrec, Color.Transparent, Color.Transparent, LinearGradientMode.Horizontal);
                            LinearGradientBrush brush12 = new LinearGradientBrush(this.nwrec, control2.shdwcolr, control2.shdwcolr, LinearGradientMode.Horizontal);
                            if (control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush11, path4);
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, rect, format2);
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush12, path4);
                                path4.Reset();
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush11, path4);
                            }
                            if (!control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush11, path4);
                            }
                            brush11.Dispose();
                            brush12.Dispose();
                        }
                        if (control2.hatchstyle == "Image :")
                        {
                            Bitmap bitmap = new Bitmap(control2.img);
                            // Without a rectangle argument, TextureBrush uses the whole copied
                            // bitmap. The shadow brush is a solid shdwcolr gradient over the
                            // bounds.
                            TextureBrush brush13 = new TextureBrush(bitmap);
                            LinearGradientBrush brush14 = new LinearGradientBrush(this.nwrec, control2.shdwcolr, control2.shdwcolr, LinearGradientMode.Horizontal);
                            if (control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush13, path4);
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, rect, format2);
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush14, path4);
                                path4.Reset();
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                graphics.FillPath(brush13, path4);
                            }
                            if (!control2.shadowcheck)
                            {
                                path4.Reset();
                                if (control2.Region != null)
                                {
                                    control2.Region.Dispose();
                                    control2.Region = null;
                                }
                                path4.AddString(control2.Wingfonttext, font.FontFamily, (int) font.Style, (int) font.Size, this.nwrec, format2);
                                if (control2.toolbordercheck)
                                {
                                    graphics.DrawPath(pen3, path4);
                                }
                                graphics.FillPath(brush13, path4);
                            }
                            graphics.FillPath(brush13, path4);
                            if (control2.toolbordercheck)
                            {
                                graphics.DrawPath(pen3, path4);
                            }
                            brush13.Dispose();
                            brush14.Dispose();
                            bitmap.Dispose();
                        }
                        e.Graphics.ResetTransform();
                        pen3.Dispose();
                    }
                    // Barcode and signature elements are images stretched into their bounds. Those
                    // with no image are skipped.
                    if ((control2.Name == "barcode") || (control2.Name == "sign"))
                    {
                        this.nwrec = control2.Bounds;
                        if (control2.img != null)
                        {
                            graphics.DrawImage(control2.img, this.nwrec);
                        }
                    }
                    if ((control2.Name == "barcode") || (control2.Name == "sign"))
                    {
                        this.nwrec = control2.Bounds;
                        if (control2.img != null)
                        {
                            graphics.DrawImage(control2.img, this.nwrec);
                        }
                    }
                    if (control2.Name == "UserControl_picbox")
                    {
                        this.nwrec = control2.Bounds;
                        // With Picturebordercheck set, the image is stretched into the bounds and
                        // a rectangle in the element's border colour, width and dash style is
                        // drawn over its edge. Otherwise the rectangle uses a transparent
                        // zero-width pen, so nothing visible is added.
                        if (control2.Picturebordercheck)
                        {
                            Pen pen4 = new Pen(control2.Bordercolor1, (float) control2.Borderwidth1);
                            pen4.DashStyle = control2.Borderstyle1;
                            graphics.DrawImage(control2.img, this.nwrec);
                            graphics.DrawRectangle(pen4, this.nwrec);
                            pen4.Dispose();
                        }
                        else
                        {
                            Pen pen5 = new Pen(Color.Transparent, 0f);
                            pen5.DashStyle = DashStyle.Solid;
                            e.Graphics.DrawImage(control2.img, this.nwrec);
                            e.Graphics.DrawRectangle(pen5, this.nwrec);
                            pen5.Dispose();
                        }
                    }
                    if (control2.Name == "line")
                    {
                        this.nwrec = control2.Bounds;
                        // The alpha is forced to 255, so the line is opaque whatever linecolor's
                        // alpha. A gradient brush with the same colour at both ends acts as a
                        // solid brush for the pen.
                        Color opaquecolor = Color.FromArgb(255, control2.linecolor);
                        LinearGradientBrush brush15 = new LinearGradientBrush(this.nwrec, opaquecolor, opaquecolor, LinearGradientMode.Horizontal);
                        Pen pen6 = new Pen(brush15, (float) control2.Borderwidth);
                        pen6.DashStyle = control2.Dashstyle;
                        pen6.StartCap = control2.startcap;
                        pen6.EndCap = control2.endcap;
                        // Both endpoints are inset 15 pixels from the bounds. For "Horizontal",
                        // Bounds (10, 20, 200, 50) give (25, 35) to (195, 35), and the control is
                        // resized to 200 × 30 so the line runs along its middle. "Vertical" does
                        // the same with a width of 30. The endpoints are stored on control2 and
                        // reused as they are when linedirection matches none of the four values.
                        if (control2.linedirection == "Horizontal")
                        {
                            control2.linepoint1 = new Point(this.nwrec.X + 15, this.nwrec.Y + 15);
                            control2.linepoint2 = new Point((this.nwrec.X + this.nwrec.Width) - 15, this.nwrec.Y + 15);
                            control2.Size = new Size(this.nwrec.Width, 30);
                        }
                        if (control2.linedirection == "Vertical")
                        {
                            control2.linepoint1 = new Point(this.nwrec.X + 15, this.nwrec.Y + 15);
                            control2.linepoint2 = new Point(this.nwrec.X + 15, (this.nwrec.Y + this.nwrec.Height) - 15);
                            control2.Size = new Size(30, this.nwrec.Height);
                        }
                        // "DownX" runs from top-left to bottom-right and "DownY" from top-right to
                        // bottom-left, both inset by 15 and without resizing the control.
                        if (control2.linedirection == "DownX")
                        {
                            control2.linepoint1 = new Point(this.nwrec.X + 15, this.nwrec.Y + 15);
                            control2.linepoint2 = new Point((this.nwrec.X + this.nwrec.Width) - 15, (this.nwrec.Y + this.nwrec.Height) - 15);
                        }
                        if (control2.linedirection == "DownY")
                        {
                            control2.linepoint1 = new Point((this.nwrec.X + this.nwrec.Width) - 15, this.nwrec.Y + 15);
                            control2.linepoint2 = new Point(this.nwrec.X + 15, (this.nwrec.Y + this.nwrec.Height) - 15);
                        }
                        graphics.DrawLine(pen6, control2.linepoint1, control2.linepoint2);
                        pen6.Dispose();
                    }
                    // Only labels whose textOrientation is "Rotate" are drawn here. For other
                    // orientations, the brushes and format are created and released without
                    // drawing.
                    if (control2.Name == "TextLabel")
                    {
                        this.nwrec = control2.Bounds;
                        graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                        StringFormat format3 = new StringFormat();
                        // "Left", "Center" and "Right" map to Near, Center and Far. Any other
                        // value keeps StringFormat's default near alignment.
                        if (control2.stringalign == "Left")
                        {
                            format3.Alignment = StringAlignment.Near;
                        }
                        if (control2.stringalign == "Center")
                        {
                            format3.Alignment = StringAlignment.Center;
                        }
                        if (control2.stringalign == "Right")
                        {
                            format3.Alignment = StringAlignment.Far;
                        }
                        format3.Trimming = StringTrimming.None;
                        // The background gradient runs from backcolor1 to backcolor2 at backangle,
                        // and the text gradient from forcolor1 to forcolor2 at forangle, both over
                        // the label's bounds.
                        LinearGradientBrush brush16 = new LinearGradientBrush(this.nwrec, control2.backcolor1, control2.backcolor2, (float) control2.backangle);
                        LinearGradientBrush brush17 = new LinearGradientBrush(this.nwrec, control2.forcolor1, control2.forcolor2, (float) control2.forangle);
                        if (control2.textOrientation == "Rotate")
                        {
                            e.Graphics.ResetTransform();
                            e.Graphics.TranslateTransform((float) (this.nwrec.Location.X + (this.nwrec.Width / 2)), (float) (this.nwrec.Location.Y + (this.nwrec.Height / 2)));
                            // After the rotation about the label's centre, the background is
                            // filled, then the text is drawn in the element's own tfont rather
                            // than the per-iteration copy, then the optional border goes on top.
                            e.Graphics.RotateTransform((float) control2.RotationAngle1);
                            e.Graphics.TranslateTransform((float) (-(this.nwrec.Location.X + (this.nwrec.Width / 2))), (float) (-(this.nwrec.Location.Y + (this.nwrec.Height / 2))));
                            Rectangle rectangle6 = new Rectangle(this.nwrec.Location.X, this.nwrec.Location.Y, this.nwrec.Width, this.nwrec.Height);
                            graphics.FillRectangle(brush16, rectangle6);
                            graphics.DrawString(control2.Text1, control2.tfont, brush17, rectangle6, format3);
                            if (control2.Bordercheck)
                            {
                                Pen pen7 = new Pen(control2.Bordercolor1, (float) control2.Borderwidth1);
                                pen7.DashStyle = control2.Borderstyle1;
                                graphics.DrawRectangle(pen7, rectangle6);
                                pen7.Dispose();
                            }
                            graphics.ResetTransform();
                        }
                        brush16.Dispose();
                        brush17.Dispose();
                        format3.Dispose();
                    }
                    // Resets the transform after every element, so the next element starts
                    // unrotated whatever branch ran.
                    e.Graphics.ResetTransform();
                    font.Dispose();
                }
                mainlist.Clear();
                format2.Dispose();
            }
            catch (Exception exception2)
            {
                // An exception here stops the remaining elements for this paint. The border below
                // is still drawn.
                MessageBox.Show(exception2.Message);
            }
            // The border goes on last, over the background and all elements. For the disc shapes,
            // path holds both ellipses, so both the outer and inner outlines are stroked.
            if (this.borderflag)
            {
                e.Graphics.DrawPath(pen, path);
            }
            path.Dispose();
            pen.Dispose();
        }
    }
}
