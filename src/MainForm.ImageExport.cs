/*
 * Exports the card faces as one image file. saveimage asks for a file name and picks an encoder
 * from its extension. It then sets each face to 100% zoom, captures it with DrawToBitmap, scales
 * it, stamps a gradient watermark on it and passes it to shape2, which clips it to the shape named
 * in Child1.child.gtshpe. One, two or four clipped faces are then composed into one bitmap,
 * according to which of toolStripButton64 to toolStripButton67 are enabled. The view is restored
 * from the tZoom text before the file is written, and discsize is called with 100 before capture
 * and with the restored zoom after it.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ZalviLin;
using ZalviLin.Controls;
using ZalviLin.Printing;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using FontFamily = System.Drawing.FontFamily;
using FontStyle = System.Drawing.FontStyle;
using Brushes = System.Drawing.Brushes;
using Graphics = System.Drawing.Graphics;
using Bitmap = System.Drawing.Bitmap;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using MessageBox = System.Windows.Forms.MessageBox;
using Pen = System.Drawing.Pen;
using Image = System.Drawing.Image;
using SmoothingMode = System.Drawing.Drawing2D.SmoothingMode;
using CompositingQuality = System.Drawing.Drawing2D.CompositingQuality;
using TextRenderingHint = System.Drawing.Text.TextRenderingHint;
using Cursors = System.Windows.Forms.Cursors;
using Orientation = System.Windows.Forms.Orientation;
using ContextMenu = System.Windows.Forms.ContextMenu;
using MenuItem = System.Windows.Forms.MenuItem;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
using ToolStripComboBox = System.Windows.Forms.ToolStripComboBox;

using DrawingPoint = System.Drawing.Point;

#endregion

namespace ZalviLin
{
    public partial class MainForm : Form
    {
        #region Variables

        /// <summary>
        /// Pixel size each face is scaled to in the one-face and two-face layouts; in the four-face
        /// layout each face gets half of it and the whole output is exactly inchwd by inchht.
        /// </summary>
        public int inchwd;
        public int inchht;
        /// <summary>
        /// Passed unchanged to ZoomInOut1 before capture and to ZoomInOutfittowindow after it, on
        /// every face the save touches.
        /// </summary>
        public int removevalue;
        /// <summary>
        /// shape2 and saveimage read the toolbar buttons and tZoom through this static reference as
        /// well as through this; both must point at the same form, or the layout checks in shape2
        /// and saveimage can disagree.
        /// </summary>
        public static MainForm mainfrm;
        /// <summary>
        /// Size of each bitmap a face is drawn into by DrawToBitmap, before scaling to inchwd by
        /// inchht; both values must be positive, or the Bitmap constructor throws and the catch in
        /// saveimage reports it.
        /// </summary>
        public int childht;
        public int childwd;
        /// <summary>
        /// getshape has a parameter with this same name, which hides the field, so getshape never
        /// writes it.
        /// </summary>
        string s;
        /// <summary>
        /// Recomputed on every shape2 call as 4000 / ft and 8000 / ft of Child1.child; with ft 50
        /// they are 80 and 160, the half-width and width of the centre disc hole for the standard
        /// shape.
        /// </summary>
        public int discsize11;
        public int discsize22;
        /// <summary>
        /// Recomputed on every shape2 call as 6000 / ft and 12000 / ft; with ft 50 they are 120 and
        /// 240, the half-width and width of the centre hole for the mini shape.
        /// </summary>
        public int minidiscsize1;
        public int minidiscsize2;
        /// <summary>
        /// The enabled pattern of these four buttons selects the layout. Only 64 gives one face, 64
        /// with 65 gives two stacked faces, and all four give a two by two grid. A pattern such as
        /// 64, 65 and 66 without 67 matches no branch, so nothing is captured.
        /// </summary>
        public ToolStripButton toolStripButton64;
        public ToolStripButton toolStripButton65;
        public ToolStripButton toolStripButton66;
        public ToolStripButton toolStripButton67;
        /// <summary>
        /// Its filter and file name are reset on every call of saveimage, so the choices of an
        /// earlier save are not carried over.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public Panel panel1;
        /// <summary>
        /// Its text, such as "150%", is parsed twice after capture: once to an integer for discsize
        /// and once to a fraction for zoomper.
        /// </summary>
        public ToolStripComboBox tZoom;
        public ToolStripButton Save;
        public bool Brush;
        /// <summary>
        /// Written only by getshape in this code.
        /// </summary>
        public string retshape;
        /// <summary>
        /// Watermark font for the one-face and two-face layouts; arialFont3 is used instead for the
        /// four-face grid, where each face is drawn at half size.
        /// </summary>
        private Font arialFont1;
        private Font arialFont3;
        #endregion

        #region Methods
        /// <summary>
        /// Returns a new bitmap holding b clipped to the shape named by Child1.child.gtshpe. The
        /// copy is loaded into a TextureBrush and cleared to transparent, and the shape's path is
        /// then filled with that brush, so only pixels inside the path survive. The disc shapes add
        /// an inner ellipse to the same path, and the default alternate fill mode leaves the
        /// overlap unfilled, which makes a transparent hole. b itself is not drawn on. The caller
        /// owns the result and must dispose it. A zero ft makes the size computation throw.
        /// </summary>
        public Bitmap shape2(Bitmap b)
        {
            // Sizes shrink as ft grows: with ft 100 the four values are 40, 80, 60 and 120; with
            // ft 25 they are 160, 320, 240 and 480.
            discsize11 = Convert.ToInt32(4000 / Child1.child.ft);
            discsize22 = Convert.ToInt32(8000 / Child1.child.ft);
            minidiscsize1 = Convert.ToInt32(6000 / Child1.child.ft);
            minidiscsize2 = Convert.ToInt32(12000 / Child1.child.ft);

            // The one-face and two-face patterns keep the sizes computed above; only the four-face
            // pattern, checked below, changes them.
            if (mainfrm.toolStripButton64.Enabled && mainfrm.toolStripButton65.Enabled == false && mainfrm.toolStripButton66.Enabled == false && mainfrm.toolStripButton67.Enabled == false)
            {
                discsize11 = discsize11;
                discsize22 = discsize22;
                minidiscsize1 = minidiscsize1;
                minidiscsize2 = minidiscsize2;
            }
            if (mainfrm.toolStripButton64.Enabled && mainfrm.toolStripButton65.Enabled && mainfrm.toolStripButton66.Enabled == false && mainfrm.toolStripButton67.Enabled == false)
            {
                discsize11 = discsize11;
                discsize22 = discsize22;
                minidiscsize1 = minidiscsize1;
                minidiscsize2 = minidiscsize2;
            }
            if (mainfrm.toolStripButton64.Enabled && mainfrm.toolStripButton65.Enabled && mainfrm.toolStripButton66.Enabled && mainfrm.toolStripButton67.Enabled)
            {
                // Integer halving for the half-size faces of the grid, so 80 becomes 40 and an odd
                // 161 becomes 80.
                discsize11 = discsize11 / 2;
                discsize22 = discsize22 / 2;
                minidiscsize1 = minidiscsize1 / 2;
                minidiscsize2 = minidiscsize2 / 2;
            }

            // All drawing goes to this copy, so the bitmap passed in is left as it was.
            Bitmap ngon = new Bitmap(b);
            // The brush is built from the copy before Clear runs; filling the path with it
            // afterwards paints the face back only inside the path, aligned from the origin
            // because the brush covers the whole image.
            TextureBrush brush = new TextureBrush(ngon, new Rectangle(0, 0, ngon.Width, ngon.Height));
            // The window's graphics are released at once; the drawing surface actually used is the
            // one made from ngon on the next line.
            Graphics g = Child1.child.CreateGraphics();
            g.Dispose();
            g = Graphics.FromImage(ngon);

            // Antialiasing softens the edge of the clip path, so curved outlines end in partly
            // transparent pixels rather than a hard stair step.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

            // The rectangle spans the whole bitmap, so the plain Rectangle shape keeps every pixel
            // and only the background clearing and refill take place.
            Rectangle rect = new Rectangle(0, 0, ngon.Width, ngon.Height);
            GraphicsPath ps = new GraphicsPath();
            // Transparent background: everything outside the filled path stays fully transparent
            // in the returned bitmap.
            g.Clear(Color.Transparent);

            // Shape names are matched exactly and case-sensitively; a gtshpe that equals none of
            // the five strings leaves the whole result transparent.
            if (Child1.child.gtshpe == "Rectangle")
            {
                ps.AddRectangle(rect);
                g.FillPath(brush, ps);
            }
            if (Child1.child.gtshpe == "Rounded Rectangle")
            {
                // The path returned by RoundedRectangle.Create takes the place of ps and is the
                // one disposed at the end.
                ps = RoundedRectangle.Create(0, 0, ngon.Width, ngon.Height, 10);
                g.FillPath(brush, ps);
            }
            if (Child1.child.gtshpe == "Ellipse")
            {
                ps.AddEllipse(0, 0, ngon.Width, ngon.Height);
                g.FillPath(brush, ps);
            }
            // The hole is centred horizontally: its left edge is half the width minus discsize11
            // and its width is 2 × discsize11. With width 480 and discsize11 80 it spans 160 to
            // 320 around the centre at 240.
            if (Child1.child.gtshpe == "Standard Size (120 * 120)")
            {
                // Two-face layout: the hole is half as tall as it is wide and still centred
                // vertically. With height 480 and discsize11 80, hop is 240 − 80 + 40 = 200, and
                // the hole spans 200 to 280 in height.
                if (mainfrm.toolStripButton64.Enabled && mainfrm.toolStripButton65.Enabled && mainfrm.toolStripButton66.Enabled == false && mainfrm.toolStripButton67.Enabled == false)
                {
                    int wop = (ngon.Width / 2) - discsize11;
                    int hop = (ngon.Height / 2) - discsize11 + (discsize11 / 2);
                    ps.AddEllipse(wop, hop, discsize22, discsize22 / 2);
                    ps.AddEllipse(0, 0, ngon.Width, ngon.Height);
                    g.FillPath(brush, ps);
                }
                else
                {
                    // Other layouts: a round hole of diameter discsize22 centred on both axes,
                    // followed by the outer ellipse; the alternate fill leaves the inner one
                    // empty.
                    int wop = (ngon.Width / 2) - discsize11;
                    int hop = (ngon.Height / 2) - discsize11;
                    ps.AddEllipse(wop, hop, discsize22, discsize22);
                    ps.AddEllipse(0, 0, ngon.Width, ngon.Height);
                    g.FillPath(brush, ps);
                }
            }
            // Same geometry as the standard shape, driven by minidiscsize1 and minidiscsize2; with
            // width 480 and minidiscsize1 120 the hole spans 120 to 360.
            if (Child1.child.gtshpe == "Mini Size (80 * 80)")
            {
                if (mainfrm.toolStripButton64.Enabled && mainfrm.toolStripButton65.Enabled && mainfrm.toolStripButton66.Enabled == false && mainfrm.toolStripButton67.Enabled == false)
                {
                    int wop = (ngon.Width / 2) - minidiscsize1;
                    int hop = (ngon.Height / 2) - minidiscsize1 + (minidiscsize1 / 2);
                    ps.AddEllipse(wop, hop, minidiscsize2, minidiscsize2 / 2);
                    ps.AddEllipse(0, 0, ngon.Width, ngon.Height);
                    g.FillPath(brush, ps);
                }
                else
                {
                    int wop = (ngon.Width / 2) - minidiscsize1;
                    int hop = (ngon.Height / 2) - minidiscsize1;
                    ps.AddEllipse(wop, hop, minidiscsize2, minidiscsize2);
                    ps.AddEllipse(0, 0, ngon.Width, ngon.Height);
                    g.FillPath(brush, ps);
                }
            }
            // Only the brush, the graphics and the path are released here; ngon goes back to the
            // caller, who must dispose it.
            brush.Dispose();
            g.Dispose();
            ps.Dispose();
            return ngon;
        }
        
        /// <summary>
        /// Saves the visible design as one image file. Every face is first rendered at 100% zoom,
        /// then watermarked, clipped by shape2 and composed into one bitmap. Afterwards the zoom is
        /// restored from the tZoom text and the file is written. Any exception, including a
        /// non-numeric zoom text, is reported in a message box and nothing more is restored.
        /// </summary>
        public void saveimage()
        {
            try
            {
                // childwd and childht must be positive, or this constructor throws before the
                // dialog opens, and the catch below reports it.
                using (System.Drawing.Bitmap mybitmap = new Bitmap(childwd, childht))
                {
                    Form i = this.ActiveMdiChild;
                    string val;
                    Graphics graph = Child1.child.CreateGraphics();
                    int zValue;
                    string imgLocation = "";
                    string extension = "";
                    // Two-line watermark text drawn onto every face before clipping; only its
                    // measured size, taken below, decides where it is placed.
                    string image1 = "Design Using ELTETIX Birthday Cards Designer(Demo)" + Environment.NewLine + "            www.cardvendor.example";
                    // The gradient runs from black to red across Child1.child's width, measured in
                    // the coordinates of each face bitmap it is drawn on.
                    LinearGradientBrush brush1 = new LinearGradientBrush(new Rectangle(0, 0, Child1.child.Width, Child1.child.Height),
                 Color.Black, Color.Red, LinearGradientMode.Horizontal);
                    Graphics gr = Child1.child.CreateGraphics();
                    // Measured with arialFont1 on the window's graphics; the four-face layout
                    // reuses this same size to place text drawn with arialFont3.
                    SizeF textSize = gr.MeasureString(image1, arialFont1);
                    gr.Dispose();
                    graph.Dispose();
                    // An empty name makes the dialog open blank instead of showing the previous
                    // file.
                    saveFileDialog1.FileName = "";

                    // The order of the six filter entries fixes the FilterIndex values 1 to 6 that
                    // the extension switch relies on.
                    saveFileDialog1.Filter = "JPEG Images|*.jpeg|GIF Images|*.gif|PNG Images|*.png|TIFF Images|*.tiff|BITMAP Images|*.bmp|Icon Images|*.ico";

                    saveFileDialog1.CheckPathExists = true;
                    // Any result other than Cancel proceeds; on Cancel imgLocation stays empty, so
                    // no face is touched and no message is shown.
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        // GetExtension returns an empty string for a name without an extension, so
                        // such a name, like "card" with the PNG filter, becomes "card.png".
                        string file_extension = Path.GetExtension(saveFileDialog1.FileName);
                        string imageext = file_extension.ToLower();

                        // The filter extension is appended only when the typed name lacks one of
                        // the six supported extensions or .jpg. FilterIndex is 1-based, so case 1 is
                        // the first filter entry, JPEG. A name that already has a supported extension
                        // keeps it, even if a different filter is selected.
                        if (imageext != ".jpeg" && imageext != ".jpg" && imageext != ".gif" && imageext != ".png" && imageext != ".tiff" && imageext != ".bmp" && imageext != ".ico")
                        {
                            // A FilterIndex outside 1 to 6 leaves extension empty and the name
                            // unchanged; "card.txt" with the GIF filter, index 2, becomes
                            // "card.txt.gif".
                            switch (saveFileDialog1.FilterIndex)
                            {
                                case 1:
                                    extension = ".jpeg";
                                    break;
                                case 2:
                                    extension = ".gif";
                                    break;
                                case 3:
                                    extension = ".png";
                                    break;
                                case 4:
                                    extension = ".tiff";
                                    break;
                                case 5:
                                    extension = ".bmp";
                                    break;
                                case 6:
                                    extension = ".ico";
                                    break;
                            }
                            saveFileDialog1.FileName = saveFileDialog1.FileName + extension;
                        }
                        // The image is written by the encoder that owns the file's extension. The
                        // icon has none, so an .ico file gets PNG data.
                        ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => Array.IndexOf(c.FilenameExtension.ToLower().Split(';'), "*" + Path.GetExtension(saveFileDialog1.FileName).ToLower()) >= 0);
                        // Passing the encoder's FormatID to ImageFormat makes Save use that
                        // built-in encoder, so ".jpeg" gives JPEG data and ".tiff" gives TIFF
                        // data.
                        ImageFormat format = codec == null ? ImageFormat.Png : new ImageFormat(codec.FormatID);

                        // Zoom is forced to 1 on all four children so the capture is taken at true
                        // size. The on-screen zoom is reapplied from tZoom after the capture.
                        Child1.child.wd1 = Child1.child.wd;
                        // Each face's wd1 and ht1 take its current wd and ht before its zoomper is
                        // set to 1.
                        Child1.child.ht1 = Child1.child.ht;
                        Child1.child.zoomper = 1;

                        Child2.child2.wd1 = Child2.child2.wd;
                        Child2.child2.ht1 = Child2.child2.ht;
                        Child2.child2.zoomper = 1;

                        Child3.child3.wd1 = Child3.child3.wd;
                        Child3.child3.ht1 = Child3.child3.ht;
                        Child3.child3.zoomper = 1;

                        Child4.child4.wd1 = Child4.child4.wd;
                        Child4.child4.ht1 = Child4.child4.ht;
                        Child4.child4.zoomper = 1;

                        // Everything from the last percent sign on is dropped, so "150%" gives
                        // "150" and then zValue 150.
                        if (mainfrm.tZoom.Text.Contains("%"))
                            val = mainfrm.tZoom.Text.Remove(mainfrm.tZoom.Text.LastIndexOf('%'));
                        else
                            val = mainfrm.tZoom.Text;
                        // Text that is not a whole number throws FormatException here, after every
                        // zoomper has already been set to 1.
                        zValue = Convert.ToInt32(val);

                        // Runs before any face is captured, so whatever it removes is not drawn
                        // into the image.
                        PickBox.picbox.Remove();

                        if (toolStripButton64.Enabled && toolStripButton65.Enabled == false && toolStripButton66.Enabled == false && toolStripButton67.Enabled == false)
                        {
                            // discsize is called with 100 here and with zValue after the capture;
                            // the two calls bracket the DrawToBitmap call.
                            discsize(100, Child1.child.ft);
                            Child1.child.CenterDrawingArea((double)Child1.child.zoomper);
                            Child1.child.ZoomInOut1((double)removevalue, true);

                            // Centres the watermark horizontally and puts its top at half the
                            // vertical centring offset. With width 600, text 300 wide, height 400
                            // and text 40 tall, xx is 150, yy is 180 and the text starts at y 90.
                            // Math.Abs keeps the offset positive when the text is larger than the
                            // face.
                            int xx = (int)Math.Abs((Child1.child.Width - textSize.Width) / 2);
                            int yy = (int)Math.Abs((Child1.child.Height - textSize.Height) / 2);
                            Rectangle rm = new Rectangle(xx, yy / 2, Child1.child.Width, Child1.child.Height);

                            imgLocation = saveFileDialog1.FileName;
                            Bitmap bitmap1 = new Bitmap(childwd, childht);
                            // InvertZOrderOfControls runs on the same collection once before
                            // DrawToBitmap and once after it, with the bring-to-front loop in
                            // between.
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            // The foreach casts every child control to UserControl2; any other
                            // control type throws InvalidCastException, which the outer catch
                            // reports.
                            foreach (UserControl2 item in Child1.child.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            // The face is rendered at its current 100% layout into the full
                            // childwd by childht bitmap.
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            Size sn = new Size();
                            sn.Height = System.Convert.ToInt32(inchht);
                            sn.Width = System.Convert.ToInt32(inchwd);

                            // Scales the capture to inchwd by inchht; for example a capture of
                            // 1000 by 800 with inchwd 500 and inchht 400 is halved on both axes.
                            Bitmap workingImage = new Bitmap(bitmap1, sn);
                            int width = workingImage.Width;
                            int height = workingImage.Height;
                            // The composed output starts fully transparent, so the areas shape2
                            // cleared stay transparent in formats with alpha, such as PNG; formats
                            // without alpha cannot keep them.
                            Bitmap watermarkedImage = new Bitmap(width, height);
                            Graphics watermarkedGraphic = Graphics.FromImage(watermarkedImage);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            Graphics watermarkedGraphic1 = Graphics.FromImage(workingImage);
                            // The watermark is drawn before shape2, so the clip cuts the watermark
                            // together with the face.
                            watermarkedGraphic1.DrawString(image1, arialFont1, brush1, rm);

                            Bitmap image3 = shape2(workingImage);

                            // The clipped face is drawn over the whole output at its own size.
                            watermarkedGraphic.DrawImage(image3, 0, 0, workingImage.Width, workingImage.Height);
                            bitmap1.Dispose();
                            workingImage.Dispose();
                            image3.Dispose();

                            discsize(zValue, Child1.child.ft);
                            // The restored zoom is the box text without its percent signs divided
                            // by 100, so "150%" gives 1.5; ToString and float.Parse both use the
                            // current culture, so the value round-trips.
                            Child1.child.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100).ToString());

                            // If the face is hosted in panel1, the panel is emptied and the face
                            // re-added, leaving it as the panel's only control.
                            if (panel1.Controls.Contains(Child1.child))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child1.child);
                            }

                            // Items not named "UserControl" are raised above the others again
                            // after re-hosting.
                            foreach (UserControl2 item in Child1.child.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }

                            // Re-centres at the restored zoomper, then fits to the window with 100
                            // and removevalue.
                            Child1.child.CenterDrawingArea((double)Child1.child.zoomper);
                            Child1.child.ZoomInOutfittowindow(100, removevalue);
                            watermarkedGraphic1.Dispose();
                            // The file is written after the view is restored, so a failed save
                            // leaves the faces at the zoom the zoom box shows.
                            watermarkedImage.Save(imgLocation, format);
                            watermarkedGraphic.Dispose();
                            watermarkedImage.Dispose();
                        }
                        // Two-face layout: Child1 on top and Child2 below, in one image.
                        if (toolStripButton64.Enabled && toolStripButton65.Enabled && toolStripButton66.Enabled == false && toolStripButton67.Enabled == false)
                        {
                            discsize(100, Child1.child.ft);
                            Child1.child.CenterDrawingArea((double)Child1.child.zoomper);
                            Child1.child.ZoomInOut1((double)removevalue, true);

                            // Child2 goes through the same centring and zoom as Child1, so both
                            // captures come from the same 100% state.
                            Child2.child2.CenterDrawingArea((double)Child2.child2.zoomper);
                            Child2.child2.ZoomInOut1((double)removevalue, true);

                            int xx = (int)Math.Abs((Child1.child.Width - textSize.Width) / 2);
                            int yy = (int)Math.Abs((Child1.child.Height - textSize.Height) / 2);
                            Rectangle rm = new Rectangle(xx, yy / 2, Child1.child.Width, Child1.child.Height);

                            imgLocation = saveFileDialog1.FileName;

                            Bitmap bitmap1 = new Bitmap(childwd, childht);
                            Bitmap bitmap2 = new Bitmap(childwd, childht);

                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);

                            foreach (UserControl2 item in Child1.child.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }

                            foreach (UserControl2 item in Child2.child2.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }

                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            // bitmap1 and bitmap2 have the same size, childwd by childht, so the
                            // rectangle built from bitmap1 also covers bitmap2.
                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            Size sn = new Size();
                            sn.Height = System.Convert.ToInt32(inchht);
                            sn.Width = System.Convert.ToInt32(inchwd);

                            Bitmap workingImage1 = new Bitmap(bitmap1, sn);
                            Bitmap workingImage2 = new Bitmap(bitmap2, sn);

                            int width = workingImage1.Width;
                            // Output height is the scaled face height plus 120. With inchht 600 it
                            // is 720, and each face is drawn 360 tall, the second starting at y
                            // 360.
                            int height = workingImage2.Height + 120;

                            Bitmap watermarkedImage = new Bitmap(width, height);
                            Graphics watermarkedGraphic = Graphics.FromImage(watermarkedImage);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);
                            Graphics watermarkedGraphic1 = Graphics.FromImage(workingImage1);
                            Graphics watermarkedGraphic2 = Graphics.FromImage(workingImage2);
                            // Both faces get the same watermark position, computed from
                            // Child1.child's size.
                            watermarkedGraphic1.DrawString(image1, arialFont1, brush1, rm);
                            watermarkedGraphic2.DrawString(image1, arialFont1, brush1, rm);

                            Bitmap Image3 = shape2(workingImage1);
                            Bitmap Image4 = shape2(workingImage2);

                            // Each clipped face is stretched to the full output width and to half
                            // the output height.
                            watermarkedGraphic.DrawImage(Image3, 0, 0, workingImage1.Width, height / 2);
                            watermarkedGraphic.DrawImage(Image4, 0, height / 2, workingImage2.Width, height / 2);

                            bitmap1.Dispose();
                            workingImage1.Dispose();
                            Image3.Dispose();
                            bitmap2.Dispose();
                            workingImage2.Dispose();
                            Image4.Dispose();

                            discsize(zValue, Child1.child.ft);
                            Child1.child.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100).ToString());
                            Child2.child2.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100).ToString());

                            // Checked in order; the panel can hold only one of the faces
                            // afterwards, because each branch clears it before adding.
                            if (panel1.Controls.Contains(Child1.child))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child1.child);

                            }
                            if (panel1.Controls.Contains(Child2.child2))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child2.child2);
                            }
                            // The raise-to-front pass is repeated on both faces after re-hosting,
                            // as in the one-face layout.
                            foreach (UserControl2 item in Child1.child.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            foreach (UserControl2 item in Child2.child2.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            Child1.child.CenterDrawingArea((double)Child1.child.zoomper);
                            Child1.child.ZoomInOutfittowindow(100, removevalue);

                            Child2.child2.CenterDrawingArea((double)Child1.child.zoomper);
                            Child2.child2.ZoomInOutfittowindow(100, removevalue);
                            watermarkedGraphic1.Dispose();
                            watermarkedGraphic2.Dispose();
                            // Written after both faces are restored.
                            watermarkedImage.Save(imgLocation, format);
                            watermarkedGraphic.Dispose();
                            watermarkedImage.Dispose();
                        }
                        // Four-face layout: a two by two grid with Child1 at top left, Child2 at
                        // bottom left, Child3 at top right and Child4 at bottom right.
                        if (toolStripButton64.Enabled && toolStripButton65.Enabled && toolStripButton66.Enabled && toolStripButton67.Enabled)
                        {
                            discsize(100, Child1.child.ft);
                            Child1.child.CenterDrawingArea((double)Child1.child.zoomper);
                            Child1.child.ZoomInOut1((double)removevalue, true);

                            Child2.child2.CenterDrawingArea((double)Child2.child2.zoomper);
                            Child2.child2.ZoomInOut1((double)removevalue, true);

                            // Every face is brought to the same 100% state before capture, not
                            // only the one shown in panel1.
                            Child3.child3.CenterDrawingArea((double)Child3.child3.zoomper);
                            Child3.child3.ZoomInOut1((double)removevalue, true);

                            Child4.child4.CenterDrawingArea((double)Child4.child4.zoomper);
                            Child4.child4.ZoomInOut1((double)removevalue, true);

                            // Offsets are measured on Child1.child at full size and halved or
                            // quartered below for the half-size faces.
                            int xx = (int)Math.Abs((Child1.child.Width - textSize.Width) / 2);
                            int yy = (int)Math.Abs((Child1.child.Height - textSize.Height) / 2);

                            imgLocation = saveFileDialog1.FileName;

                            // Four capture bitmaps of equal size, one per face, each later scaled
                            // to a quarter of the output.
                            Bitmap bitmap1 = new Bitmap(childwd, childht);
                            Bitmap bitmap2 = new Bitmap(childwd, childht);
                            Bitmap bitmap3 = new Bitmap(childwd, childht);
                            Bitmap bitmap4 = new Bitmap(childwd, childht);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child3.child3.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child4.child4.Controls);
                            foreach (UserControl2 item in Child1.child.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            foreach (UserControl2 item in Child2.child2.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            foreach (UserControl2 item in Child3.child3.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            foreach (UserControl2 item in Child4.child4.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            Size sn = new Size();
                            // Integer halving: with inchwd 800 and inchht 600 each face becomes
                            // 400 by 300, placed at (0,0), (0,300), (400,0) and (400,300). An odd
                            // inchwd such as 801 leaves the last column of the 801-pixel output
                            // empty.
                            sn.Height = System.Convert.ToInt32(inchht / 2);
                            sn.Width = System.Convert.ToInt32(inchwd / 2);
                            Bitmap workingImage1 = new Bitmap(bitmap1, sn);
                            Bitmap workingImage2 = new Bitmap(bitmap2, sn);
                            Bitmap workingImage3 = new Bitmap(bitmap3, sn);
                            Bitmap workingImage4 = new Bitmap(bitmap4, sn);

                            // The whole grid is exactly inchwd by inchht, unlike the extra 120
                            // rows added in the two-face layout.
                            int width = inchwd;
                            int height = inchht;
                            Bitmap watermarkedImage = new Bitmap(width, height);
                            Graphics watermarkedGraphic = Graphics.FromImage(watermarkedImage);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child3.child3.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child4.child4.Controls);
                            // The text is moved for the half-size faces: with xx 150 and yy 180 it
                            // starts at (75, 45).
                            Rectangle rm = new Rectangle(xx / 2, yy / 4, Child1.child.Width, Child1.child.Height);
                            Graphics watermarkedGraphic1 = Graphics.FromImage(workingImage1);
                            Graphics watermarkedGraphic2 = Graphics.FromImage(workingImage2);
                            Graphics watermarkedGraphic3 = Graphics.FromImage(workingImage3);
                            Graphics watermarkedGraphic4 = Graphics.FromImage(workingImage4);
                            // The smaller arialFont3 is used for all four half-size faces.
                            watermarkedGraphic1.DrawString(image1, arialFont3, brush1, rm);
                            watermarkedGraphic2.DrawString(image1, arialFont3, brush1, rm);
                            watermarkedGraphic3.DrawString(image1, arialFont3, brush1, rm);
                            watermarkedGraphic4.DrawString(image1, arialFont3, brush1, rm);
                            // shape2 sees all four buttons enabled and halves the disc sizes,
                            // which matches the half-size faces.
                            Bitmap image5 = shape2(workingImage1);
                            Bitmap image6 = shape2(workingImage2);
                            Bitmap image7 = shape2(workingImage3);
                            Bitmap image8 = shape2(workingImage4);
                            // Each face is drawn half the output tall and as wide as its scaled
                            // image; the right column starts at the width of a scaled face.
                            watermarkedGraphic.DrawImage(image5, 0, 0, workingImage1.Width, height / 2);
                            watermarkedGraphic.DrawImage(image6, 0, height / 2, workingImage2.Width, height / 2);
                            watermarkedGraphic.DrawImage(image7, workingImage1.Width, 0, workingImage1.Width, height / 2);
                            watermarkedGraphic.DrawImage(image8, workingImage3.Width, height / 2, workingImage2.Width, height / 2);
                            bitmap1.Dispose();
                            workingImage1.Dispose();
                            image5.Dispose();
                            bitmap2.Dispose();
                            image6.Dispose();
                            workingImage2.Dispose();
                            bitmap3.Dispose();
                            workingImage3.Dispose();
                            image7.Dispose();
                            bitmap4.Dispose();
                            workingImage4.Dispose();
                            image8.Dispose();
                            watermarkedGraphic1.Dispose();
                            watermarkedGraphic2.Dispose();
                            watermarkedGraphic3.Dispose();
                            watermarkedGraphic4.Dispose();
                            // Restores the disc sizes and each face's zoomper from the zoom box;
                            // "75%" gives 0.75 on all four faces.
                            discsize(zValue, Child1.child.ft);
                            Child1.child.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100).ToString());
                            Child2.child2.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100).ToString());
                            Child3.child3.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100).ToString());
                            Child4.child4.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100).ToString());
                            // At most one face can be left in panel1, since every matching branch
                            // clears the panel before adding its face.
                            if (panel1.Controls.Contains(Child1.child))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child1.child);
                            }
                            if (panel1.Controls.Contains(Child2.child2))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child2.child2);
                            }
                            if (panel1.Controls.Contains(Child3.child3))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child3.child3);

                            }
                            if (panel1.Controls.Contains(Child4.child4))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child4.child4);
                            }

                            // All four faces get their raise-to-front pass again after re-hosting.
                            foreach (UserControl2 item in Child1.child.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            foreach (UserControl2 item in Child2.child2.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            foreach (UserControl2 item in Child3.child3.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }
                            foreach (UserControl2 item in Child4.child4.Controls)
                            {
                                if (item.Name != "UserControl")
                                {
                                    item.BringToFront();
                                }
                            }

                            // Each face is re-centred at its own restored zoomper before being
                            // fitted to the window.
                            Child1.child.CenterDrawingArea((double)Child1.child.zoomper);
                            Child1.child.ZoomInOutfittowindow(100, removevalue);

                            Child2.child2.CenterDrawingArea((double)Child2.child2.zoomper);
                            Child2.child2.ZoomInOutfittowindow(100, removevalue);

                            Child3.child3.CenterDrawingArea((double)Child3.child3.zoomper);
                            Child3.child3.ZoomInOutfittowindow(100, removevalue);

                            Child4.child4.CenterDrawingArea((double)Child4.child4.zoomper);
                            Child4.child4.ZoomInOutfittowindow(100, removevalue);
                            // Written only after all four faces are back at the on-screen zoom.
                            watermarkedImage.Save(imgLocation, format);
                            watermarkedGraphic.Dispose();
                            watermarkedImage.Dispose();
                        }
                        // The success message is shown only after a file was written. If the dialog
                        // is cancelled, or the face buttons match no layout, no message appears.
                        if (imgLocation != "")
                            MessageBox.Show(this, "Image saved sucessfully.", Application.ProductName,
                                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Released once the dialog has closed, after either OK or Cancel.
                    brush1.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors show the exception message with a period added, using the same icon as
                // the success message.
                MessageBox.Show(this, ex.Message + ".", Application.ProductName,
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Stores the given string in retshape as it is, null included; the parameter hides the
        /// field of the same name.
        /// </summary>
        public void getshape(string s)
        {
            retshape = s;
        }

        #endregion
        #region Events

        /// <summary>
        /// Forwards the click straight to savepdf; sender and e are not passed on.
        /// </summary>
        private void SaveAsPdf_Click(object sender, EventArgs e)
        {
            savepdf();
        }

        #endregion

    }
}
