/*
 * Exports the card design to a PDF chosen in a save dialog. One, two or four child drawing
 * surfaces (Child1 to Child4) are set to 100% zoom, captured with DrawToBitmap, resized to a
 * capped page size, passed through fullshape and drawn onto their own PdfSharp pages with two
 * lines of gradient watermark text. The method reads and changes shared state along the way: the
 * surfaces' zoom fields, the tZoom box, panel1 and the inchwd/inchht fields. Every capture happens
 * between a reset to 100% zoom with a z-order inversion and a restore of the zoom typed in tZoom.
 * A small disable method forwards to disablecon.
 */
#region USING DIRECTIVES
using ZalviLin.Controls;
using ZalviLin.Printing;
#endregion

using System;
using System.Web;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Resources;

using BarcodeLib;

using BizDraw;

using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Drawing.Imaging;
namespace ZalviLin
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exports the open design to a PDF file, with one page per card side. The layout is picked
        /// from which of toolStripButton64..67 are enabled: only 64 gives one page, 64 and 65 give
        /// two, and all four give four. Any other mix writes no file and shows no success
        /// message. Zoom is forced to 100% for capture and restored from tZoom afterwards.
        /// </summary>
        public void savepdf()
        {
            // Holds the integer zoom percent parsed from tZoom. It is only assigned inside the
            // dialog branch, where it is read back after capture to restore the display scale.
            int zoom;
            // width and height are half the size of Child1 in pixels. They feed
            // widthCenter/heightCenter, which position the watermark text on every page.
            int width, height;
            double widthCenter, heightCenter;
            string strZoomFactor = "";
            // CreateGraphics needs the surface's window handle, so this call creates Child1's
            // handle if it does not exist yet. The Graphics object itself is thrown away at once.
            Child1.child.CreateGraphics().Dispose();
            try
            { 
                using (Bitmap bitmap1 = new Bitmap(childwd, childht))
                {
                    string name = "";
                    // s1 and s2 are the two watermark lines stamped over each exported page, in
                    // the order shown.
                    string s1 = "Design Using ELTETIX Birthday Cards Designer(Demo)";
                    string s2 = "www.vendor.example";
                    // The brush runs horizontally from black to red across a rectangle the size of
                    // Child1. Every watermark string on every page shares it, so the colour a
                    // letter gets depends on its x position inside that rectangle.
                    XBrush simpleBrush = new XLinearGradientBrush(new XRect(0, 0, Child1.child.Width, Child1.child.Height), XColors.Black, XColors.Red, XLinearGradientMode.Horizontal);
                    // The temporary Graphics exists only to measure s1 in arialFont1 and is
                    // disposed right after.
                    Graphics g = Child1.child.CreateGraphics();
                    SizeF stringSize = g.MeasureString(s1, arialFont1);
                    g.Dispose();
                    // The file name is cleared before the dialog opens, so a name left over from
                    // an earlier save is not offered again.
                    saveFileDialog1.FileName = "";
                    saveFileDialog1.Filter = "Pdf File|*.pdf";
                    // PdfSharp must have a global font resolver before any XFont is built on the
                    // next line. It is set only when none exists, so a resolver installed earlier
                    // is kept.
                    if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null) PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfFontResolver();
                    // This is a 4-point bold font for the watermark text, which is meant to be
                    // small.
                    XFont font1 = new XFont("Arial Black", 4, XFontStyleEx.Bold);
                    // Any dialog result other than Cancel goes ahead with the export. Cancel skips
                    // everything, so no surface state is touched.
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        Child1.child.wd1 = Child1.child.wd;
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
                        // tZoom may hold a value with or without a percent sign. Everything from
                        // the last '%' on is cut off, so "150%" becomes "150", while "150" is used
                        // as it stands.
                        if (mainfrm.tZoom.Text.Contains("%"))
                        {
                            strZoomFactor = mainfrm.tZoom.Text.Remove(mainfrm.tZoom.Text.LastIndexOf('%'));
                        }
                        else
                        {
                            strZoomFactor = mainfrm.tZoom.Text;
                        }
                        // A value that is not an integer, such as "12.5", makes Convert.ToInt32
                        // throw. The catch at the end then reports it.
                        zoom = Convert.ToInt32(strZoomFactor);
                        // Caps the output size at 775 wide by 1025 high, one dimension at a time,
                        // and the four branches cover every combination. For example, inchwd 600
                        // and inchht 1200 give 600×1025, and 900×1100 gives 775×1025.
                        if (inchht <= 1025 && inchwd <= 775)
                        {
                            this.inchwd = inchwd;
                            this.inchht = inchht;

                        }
                        else
                            if (inchht > 1025 && inchwd <= 775)
                            {
                                this.inchwd = inchwd;
                                this.inchht = 1025;

                            }
                            else
                                if (inchht <= 1025 && inchwd > 775)
                                {
                                    this.inchwd = 775;
                                    this.inchht = inchht;



                                }
                                else
                                    if (inchht > 1025 && inchwd > 775)
                                    {
                                        this.inchwd = 775;
                                        this.inchht = 1025;

                                    }
                        // This runs once, before any layout branch starts its capture.
                        PickBox.picbox.Remove();
                        // One-page layout: only toolStripButton64 is enabled. The three layout
                        // tests each need an exact enabled pattern, so at most one of them runs.
                        if ((toolStripButton64.Enabled) && (!toolStripButton65.Enabled) && (!toolStripButton66.Enabled) && (!toolStripButton67.Enabled))
                        {
                            // discsize is called with 100 before capture and with the parsed zoom
                            // after it, so the two calls bracket the capture at full scale.
                            this.discsize(100, Child1.child.ft);
                            // The surface is centred using its zoomper, which was just set to 1,
                            // and then rezoomed with removevalue before it is captured.
                            Child1.child.CenterDrawingArea(Child1.child.zoomper);
                            Child1.child.ZoomInOut1(removevalue, true);
                            // The watermark anchor is a quarter of Child1's size, using integer
                            // division at each step. For example, a width of 801 gives 801/2 = 400
                            // and then 400/2 = 200, so widthCenter is 200.
                            width = Math.Abs(Child1.child.Width / 2);
                            height = Math.Abs(Child1.child.Height / 2);
                            widthCenter = Convert.ToInt64(width / 2);
                            heightCenter = Convert.ToInt64(height / 2);
                            // The capture bitmap has the design size childwd×childht, not the
                            // surface's current on-screen size.
                            Bitmap bit1 = new Bitmap(childwd, childht);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            // foreach casts every child control to UserControl2, so any other
                            // control type on the surface throws and ends in the catch below.
                            // Controls named "UserControl" keep their place, and all others are
                            // raised.
                            foreach (UserControl2 clable in Child1.child.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            // Renders the surface, with its current z-order, into the full area of
                            // bit1.
                            Child1.child.DrawToBitmap(bit1, new System.Drawing.Rectangle(0, 0, bit1.Width, bit1.Height));
                            // The captured bitmap is scaled to the capped inchwd×inchht size from
                            // above. For example, a capture of 900×1100 with those caps becomes
                            // 775×1025.
                            System.Drawing.Size size = new System.Drawing.Size();
                            size.Height = Convert.ToInt32(this.inchht);
                            size.Width = Convert.ToInt32(this.inchwd);
                            Bitmap b2 = new Bitmap(bit1, size);
                            PdfDocument document = new PdfDocument(); // Create a new PDF document.
                            document.Pages.Add(new PdfPage());
                            XGraphics xgraph = XGraphics.FromPdfPage(document.Pages[0]);
                            // fullshape produces the bitmap that is actually embedded, and it is
                            // disposed separately at the end of the branch.
                            Bitmap newBmp = fullshape(b2);
                            XImage image = PdfImage.FromGdiPlusImage(newBmp);
                            // Setting name here is what later allows the success message to be
                            // shown.
                            name = saveFileDialog1.FileName;
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            // The image is drawn first, at the page origin, and then both
                            // watermark lines are drawn over it. Reversing this order would hide
                            // the text under the image. s2 sits 10 units right of and below s1.
                            xgraph.DrawImage(image, 0, 0);
                            xgraph.DrawString(s1, font1, simpleBrush, widthCenter, heightCenter);
                            xgraph.DrawString(s2, font1, simpleBrush, widthCenter + 10, heightCenter + 10);
                            image.Dispose();
                            bit1.Dispose();
                            bitmap1.Dispose();
                            b2.Dispose();
                            xgraph.Dispose();
                            newBmp.Dispose();
                            // Restores the display scale to the zoom parsed from tZoom. For
                            // example, "150%" gives discsize(150, ...).
                            this.discsize(zoom, Child1.child.ft);
                            // Turns the tZoom percent back into a fraction. "150%" becomes 150.0 /
                            // 100 = 1.5, and the ToString/Parse round trip uses the current
                            // culture both ways, giving 1.5f.
                            Child1.child.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100.0).ToString());
                            // Only when panel1 is showing Child1 is the panel cleared and Child1
                            // added back, which leaves it as the panel's only control.
                            if (panel1.Controls.Contains(Child1.child))
                            {
                                panel1.Controls.Clear();
                                panel1.Controls.Add(Child1.child);

                            }
                            // Raises every control not named "UserControl" again, now that the
                            // z-order has been inverted back after capture.
                            foreach (UserControl2 clable in Child1.child.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }



                            // The surface is recentred at the restored zoomper and then fitted to
                            // the window with 100.
                            Child1.child.CenterDrawingArea(Child1.child.zoomper);
                            Child1.child.ZoomInOutfittowindow(100, removevalue);


                            // The document is written only after the surface has been restored. If
                            // Save throws, the catch shows the error and the success message is
                            // skipped, even though name is already set.
                            document.Save(name);
                            document.Close();


                        }
                        // Two-page layout: 64 and 65 are enabled and 66 and 67 are not. Child1
                        // goes on page one and Child2 on page two.
                        if ((toolStripButton64.Enabled) && (toolStripButton65.Enabled) && (!toolStripButton66.Enabled) && (!toolStripButton67.Enabled))
                        {
                            this.discsize(100, Child1.child.ft);
                            Child1.child.CenterDrawingArea(Child1.child.zoomper);
                            Child1.child.ZoomInOut1(removevalue, true);
                            Child2.child2.CenterDrawingArea(Child2.child2.zoomper);
                            Child2.child2.ZoomInOut1(removevalue, true);
                            // The watermark anchor for both pages comes from Child1's size alone.
                            width = Math.Abs(Child1.child.Width / 2);
                            height = Math.Abs(Child1.child.Height / 2);
                            widthCenter = Convert.ToInt64(width / 2);
                            heightCenter = Convert.ToInt64(height / 2);
                            // Both capture bitmaps are childwd×childht.
                            Bitmap bit1 = new Bitmap(childwd, childht);
                            Bitmap bit2 = new Bitmap(childwd, childht);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);
                            foreach (UserControl2 clable in Child1.child.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child2.child2.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            Child1.child.DrawToBitmap(bit1, new System.Drawing.Rectangle(0, 0, bit1.Width, bit1.Height));
                            // bit1 and bit2 have the same size, so bit1's bounds cover all of
                            // bit2.
                            Child2.child2.DrawToBitmap(bit2, new System.Drawing.Rectangle(0, 0, bit1.Width, bit1.Height));
                            System.Drawing.Size size = new System.Drawing.Size();
                            size.Height = Convert.ToInt32(this.inchht);
                            size.Width = Convert.ToInt32(this.inchwd);
                            // Both captures are scaled to the same capped page size.
                            Bitmap b2 = new Bitmap(bit1, size);
                            Bitmap b3 = new Bitmap(bit2, size);
                            PdfDocument document1 = new PdfDocument(); // Create a new PDF document.
                            document1.Pages.Add(new PdfPage());
                            document1.Pages.Add(new PdfPage());
                            // Each page gets its own XGraphics: xgraph draws on page one and
                            // xgraph1 on page two.
                            XGraphics xgraph = XGraphics.FromPdfPage(document1.Pages[0]);
                            XGraphics xgraph1 = XGraphics.FromPdfPage(document1.Pages[1]);
                            Bitmap newBmp = fullshape(b2);
                            Bitmap newBmp1 = fullshape(b3);
                            XImage image = PdfImage.FromGdiPlusImage(newBmp);
                            XImage image1 = PdfImage.FromGdiPlusImage(newBmp1);
                            name = saveFileDialog1.FileName;
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);
                            xgraph.DrawImage(image, 0, 0);
                            xgraph1.DrawImage(image1, 0, 0);
                            // On both pages s2 is placed 20 units right of and 10 below s1, unlike
                            // the one-page layout's 10/10 offset.
                            xgraph.DrawString(s1, font1, simpleBrush, widthCenter, heightCenter, XStringFormats.Default);
                            xgraph.DrawString(s2, font1, simpleBrush, widthCenter + 20, heightCenter + 10, XStringFormats.Default);
                            xgraph1.DrawString(s1, font1, simpleBrush, widthCenter, heightCenter, XStringFormats.Default);
                            xgraph1.DrawString(s2, font1, simpleBrush, widthCenter + 20, heightCenter + 10, XStringFormats.Default);
                            image.Dispose();
                            bit1.Dispose();
                            bit2.Dispose();
                            image1.Dispose();
                            b2.Dispose();
                            b3.Dispose();
                            xgraph.Dispose();
                            xgraph1.Dispose();
                            newBmp.Dispose();
                            newBmp1.Dispose();
                            this.discsize(zoom, Child1.child.ft);
                            // Both surfaces get the same zoomper from tZoom. For example, "80%"
                            // gives 0.8 for each.
                            Child1.child.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100.0).ToString());
                            Child2.child2.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100.0).ToString());
                            // If panel1 holds either surface, it is cleared and left with only
                            // that one. When it holds neither, it is not changed.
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
                            foreach (UserControl2 clable in Child1.child.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child2.child2.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            Child1.child.CenterDrawingArea(Child1.child.zoomper);
                            Child1.child.ZoomInOutfittowindow(100, removevalue);
                            Child2.child2.CenterDrawingArea(Child1.child.zoomper);
                            Child2.child2.ZoomInOutfittowindow(100, removevalue);



                            // Saves the two-page document to the chosen path and closes it.
                            document1.Save(name);
                            document1.Close();





                        }
                        // Four-page layout: all four buttons are enabled, and pages one to four
                        // show Child1 to Child4 in order.
                        if ((toolStripButton64.Enabled) && (toolStripButton65.Enabled) && (toolStripButton66.Enabled) && (toolStripButton67.Enabled))
                        {
                            // Every surface is centred at zoomper 1 and rezoomed with removevalue
                            // before any capture starts.
                            this.discsize(100, Child1.child.ft);
                            Child1.child.CenterDrawingArea(Child1.child.zoomper);
                            Child1.child.ZoomInOut1(removevalue, true);
                            Child2.child2.CenterDrawingArea(Child2.child2.zoomper);
                            Child2.child2.ZoomInOut1(removevalue, true);
                            Child3.child3.CenterDrawingArea(Child3.child3.zoomper);
                            Child3.child3.ZoomInOut1(removevalue, true);
                            Child4.child4.CenterDrawingArea(Child4.child4.zoomper);
                            Child4.child4.ZoomInOut1(removevalue, true);
                            // As in the other layouts, the watermark anchor comes from Child1
                            // alone and is used on all four pages.
                            width = Math.Abs(Child1.child.Width / 2);
                            height = Math.Abs(Child1.child.Height / 2);
                            widthCenter = Convert.ToInt64(width / 2);
                            heightCenter = Convert.ToInt64(height / 2);
                            // Four capture bitmaps, each childwd×childht, one per surface.
                            Bitmap bit1 = new Bitmap(childwd, childht);
                            Bitmap bit2 = new Bitmap(childwd, childht);
                            Bitmap bit3 = new Bitmap(childwd, childht);
                            Bitmap bit4 = new Bitmap(childwd, childht);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child3.child3.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child4.child4.Controls);
                            foreach (UserControl2 clable in Child1.child.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child2.child2.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child3.child3.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child4.child4.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            Child1.child.DrawToBitmap(bit1, new System.Drawing.Rectangle(0, 0, bit1.Width, bit1.Height));
                            Child2.child2.DrawToBitmap(bit2, new System.Drawing.Rectangle(0, 0, bit2.Width, bit2.Height));
                            Child3.child3.DrawToBitmap(bit3, new System.Drawing.Rectangle(0, 0, bit3.Width, bit3.Height));
                            Child4.child4.DrawToBitmap(bit4, new System.Drawing.Rectangle(0, 0, bit4.Width, bit4.Height));
                            // One capped size is shared by all four scaled bitmaps.
                            System.Drawing.Size size = new System.Drawing.Size();
                            size.Height = Convert.ToInt32(this.inchht);
                            size.Width = Convert.ToInt32(this.inchwd);
                            Bitmap b2 = new Bitmap(bit1, size);
                            Bitmap b3 = new Bitmap(bit2, size);
                            Bitmap b4 = new Bitmap(bit3, size);
                            Bitmap b5 = new Bitmap(bit4, size);
                            PdfDocument document = new PdfDocument(); // Create a new PDF document.
                            document.Pages.Add(new PdfPage());
                            document.Pages.Add(new PdfPage());
                            document.Pages.Add(new PdfPage());
                            document.Pages.Add(new PdfPage());
                            // Each XGraphics is bound to one page by index 0 to 3, matching the
                            // order of the images below.
                            XGraphics xgraph = XGraphics.FromPdfPage(document.Pages[0]);
                            XGraphics xgraph1 = XGraphics.FromPdfPage(document.Pages[1]);
                            XGraphics xgraph2 = XGraphics.FromPdfPage(document.Pages[2]);
                            XGraphics xgraph3 = XGraphics.FromPdfPage(document.Pages[3]);
                            Bitmap newBmp = fullshape(b2);
                            Bitmap newBmp1 = fullshape(b3);
                            Bitmap newBmp2 = fullshape(b4);
                            Bitmap newBmp3 = fullshape(b5);
                            XImage image = PdfImage.FromGdiPlusImage(newBmp);
                            XImage image1 = PdfImage.FromGdiPlusImage(newBmp1);
                            XImage image2 = PdfImage.FromGdiPlusImage(newBmp2);
                            XImage image3 = PdfImage.FromGdiPlusImage(newBmp3);
                            name = saveFileDialog1.FileName;
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child1.child.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child2.child2.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child3.child3.Controls);
                            PrintDocument2.printfrm.InvertZOrderOfControls(Child4.child4.Controls);
                            // The capture bitmaps and scaled copies are released here, before
                            // drawing. The XImages are drawn next, and the fullshape results are
                            // disposed only after that.
                            bit4.Dispose();
                            bit1.Dispose();
                            bit2.Dispose();
                            bit3.Dispose();
                            b2.Dispose();
                            b3.Dispose();
                            b4.Dispose();
                            b5.Dispose();
                            // Images go on first and watermarks second on each page, with s2
                            // offset 20 right and 10 down from s1.
                            xgraph.DrawImage(image, 0, 0);
                            xgraph1.DrawImage(image1, 0, 0);
                            xgraph2.DrawImage(image2, 0, 0);
                            xgraph3.DrawImage(image3, 0, 0);
                            xgraph.DrawString(s1, font1, simpleBrush, widthCenter, heightCenter, XStringFormats.Default);
                            xgraph.DrawString(s2, font1, simpleBrush, widthCenter + 20, heightCenter + 10, XStringFormats.Default);
                            xgraph1.DrawString(s1, font1, simpleBrush, widthCenter, heightCenter, XStringFormats.Default);
                            xgraph1.DrawString(s2, font1, simpleBrush, widthCenter + 20, heightCenter + 10, XStringFormats.Default);
                            xgraph2.DrawString(s1, font1, simpleBrush, widthCenter, heightCenter, XStringFormats.Default);
                            xgraph2.DrawString(s2, font1, simpleBrush, widthCenter + 20, heightCenter + 10, XStringFormats.Default);
                            xgraph3.DrawString(s1, font1, simpleBrush, widthCenter, heightCenter, XStringFormats.Default);
                            xgraph3.DrawString(s2, font1, simpleBrush, widthCenter + 20, heightCenter + 10, XStringFormats.Default);
                            // Each page's graphics is closed before the images and the fullshape
                            // bitmaps are disposed.
                            xgraph.Dispose();
                            xgraph1.Dispose();
                            xgraph2.Dispose();
                            xgraph3.Dispose();
                            image.Dispose();
                            image1.Dispose();
                            image2.Dispose();
                            image3.Dispose();
                            newBmp.Dispose();
                            newBmp1.Dispose();
                            newBmp2.Dispose();
                            newBmp3.Dispose();
                            // Restores the parsed zoom scale, and then gives all four surfaces the
                            // same zoomper from tZoom.
                            this.discsize(zoom, Child1.child.ft);
                            Child1.child.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100.0).ToString());
                            Child2.child2.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100.0).ToString());
                            Child3.child3.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100.0).ToString());
                            Child4.child4.zoomper = float.Parse((Convert.ToDouble(tZoom.Text.Replace("%", "")) / 100.0).ToString());
                            // The checks run in order from Child1 to Child4. Whichever surface
                            // panel1 is currently holding is kept as its only control.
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
                            // Raises every control not named "UserControl" on all four surfaces,
                            // after the z-order has been inverted back.
                            foreach (UserControl2 clable in Child1.child.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child2.child2.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child3.child3.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            foreach (UserControl2 clable in Child4.child4.Controls)
                            {
                                if (clable.Name != "UserControl")
                                {
                                    clable.BringToFront();
                                }
                            }
                            // Each surface is recentred at its restored zoomper and then fitted to
                            // the window with 100.
                            Child1.child.CenterDrawingArea(Child1.child.zoomper);
                            Child1.child.ZoomInOutfittowindow(100, removevalue);
                            Child2.child2.CenterDrawingArea(Child2.child2.zoomper);
                            Child2.child2.ZoomInOutfittowindow(100, removevalue);
                            Child3.child3.CenterDrawingArea(Child3.child3.zoomper);
                            Child3.child3.ZoomInOutfittowindow(100, removevalue);
                            Child4.child4.CenterDrawingArea(Child4.child4.zoomper);
                            Child4.child4.ZoomInOutfittowindow(100, removevalue);
                            // Writes all four pages to the chosen path and closes the document.
                            document.Save(name);
                            document.Close();









                        }
                        // Shown only when a layout branch wrote the file.
                        if (name != "")
                            MessageBox.Show(this, "Pdf saved sucessfully.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception in the dialog branch ends up here, including bad zoom text, a
                // control that is not a UserControl2, and a failed capture or Save. The
                // exception's message is shown with a period added, using the same icon as the
                // success message.
                MessageBox.Show(this, exp.Message + ".", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }
        /// <summary>
        /// Forwards directly to disablecon, with no logic of its own.
        /// </summary>
        public void disable()
        {
            this.disablecon();
        }
    }
}
