/*
 * Restores the main window after a print run and refreshes every design surface. It resets the
 * progress bar and leaves the main panel holding a single surface. It then picks a one-, two- or
 * four-surface layout from which of toolStripButton64 to toolStripButton67 are enabled, and
 * reapplies the zoom typed in tZoom to each surface in that layout. Last, it reloads dataset-bound
 * text labels and barcodes on all four surfaces from files in the dataset folder under the startup
 * path. All state it touches is reached through the static instances MainForm.mainfrm,
 * Child1.child to Child4.child4 and TestApp.test, and the steps run in that order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Mail;
using BarcodeLib;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Printing;
using ZalviLin.Controls;
using ZalviLin.Printing;

namespace ZalviLin.Printing
{
    public partial class PrintDocument2 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Takes no arguments and returns nothing; all input comes from controls on the main form
        /// and the four surfaces, and all output is written back to them. The steps run in a fixed
        /// order: panel fix-up, then zoom, then dataset refresh. The dataset refresh reads the
        /// surfaces' child controls after they have been rezoomed and restacked. An exception from
        /// any step, such as a non-numeric zoom or a bad rotate value, stops the rest of the
        /// method, so later surfaces are left unrefreshed.
        /// </summary>
        public void endprinting()
        {
            // Puts this form's progress bar back to its empty position so the next run starts from
            // zero.
            this.progressBar1.Value = 0;

            // Holds the zoom text with any percent sign removed; it feeds the integer zoom passed
            // to discsize.
            String tezoom = "";

            // The zoom box may hold either "125%" or a bare "125", so both forms are accepted.
            if (MainForm.mainfrm.tZoom.Text.Contains("%"))
            {
                // Remove cuts the string from the last '%' to the end, so "125%" becomes "125".
                // Any text after the last '%' is dropped along with the sign.
                tezoom = MainForm.mainfrm.tZoom.Text.Remove(MainForm.mainfrm.tZoom.Text.LastIndexOf('%'));
            }
            else
            {
                // Text without a percent sign is used exactly as typed.
                tezoom = MainForm.mainfrm.tZoom.Text;
            }

            // Convert.ToInt32 on a string accepts only whole numbers: "125" gives 125, but "12.5"
            // or an empty box throws FormatException. Either exception ends the method before the
            // panel or any surface is touched.
            Int32 newzoomval = Convert.ToInt32(tezoom);


            // Each check clears panel1 and puts back only the surface it found, so panel1 ends
            // with exactly one surface. The checks run in order from Child1 to Child4. After the
            // first match clears the panel, the later Contains calls fail. Trace: a panel holding
            // Child2, Child3 and a toolbar keeps only Child2, because the Child3 check then finds
            // nothing.
            if (MainForm.mainfrm.panel1.Controls.Contains(Child1.child))
            {
                MainForm.mainfrm.panel1.Controls.Clear();
                MainForm.mainfrm.panel1.Controls.Add(Child1.child);

            }
            // Reached with a match only when Child1 was not on the panel; this keeps Child2 alone
            // on it.
            if (MainForm.mainfrm.panel1.Controls.Contains(Child2.child2))
            {
                MainForm.mainfrm.panel1.Controls.Clear();
                MainForm.mainfrm.panel1.Controls.Add(Child2.child2);
            }
            // Matches only when neither Child1 nor Child2 was found first; this keeps Child3
            // alone.
            if (MainForm.mainfrm.panel1.Controls.Contains(Child3.child3))
            {
                MainForm.mainfrm.panel1.Controls.Clear();
                MainForm.mainfrm.panel1.Controls.Add(Child3.child3);
            }
            // Last in the order, so Child4 is kept only when no earlier surface was on the panel.
            if (MainForm.mainfrm.panel1.Controls.Contains(Child4.child4))
            {
                MainForm.mainfrm.panel1.Controls.Clear();
                MainForm.mainfrm.panel1.Controls.Add(Child4.child4);
            }

            #region 1 sided
            // One-surface layout: only toolStripButton64 is enabled. The three layout tests are
            // mutually exclusive. Any other mix, such as 64, 65 and 66 enabled with 67 disabled,
            // matches none, and the zoom step is skipped entirely.
            if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == false
             && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
            {
                // discsize gets the integer zoom from the text box together with Child1's ft in
                // every layout. Child2 to Child4 never pass their own ft here.
                MainForm.mainfrm.discsize(newzoomval, Child1.child.ft);
                // The zoom text becomes a scale factor. "125%" becomes "125", then 125.0 / 100 =
                // 1.25, then the double is formatted and parsed back as the float 1.25. Both the
                // format and the parse use the current culture, so the round trip is consistent. A
                // zoom with characters after the '%' passed the earlier integer parse but would
                // throw here.
                Child1.child.zoomper = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / 100).ToString());
                // Centring uses the zoomper stored on the line above, so the factor must be
                // assigned before this call.
                Child1.child.CenterDrawingArea(Child1.child.zoomper);
                // The fit-to-window step runs after centring, with a fixed 100.0 and the main
                // form's removevalue.
                Child1.child.ZoomInOutfittowindow(100.0, MainForm.mainfrm.removevalue);
                // Each child control is cast to UserControl2 as it is enumerated. Each one not
                // named "UserControl" is raised in z-order in turn, so the last one enumerated
                // ends up topmost. A control named "UserControl" keeps its place and is covered by
                // the raised ones.
                foreach (UserControl2 pb in Child1.child.Controls)
                {

                    if (pb.Name != "UserControl")
                    {

                        pb.BringToFront();
                    }
                }
                // Queues a repaint so the new zoom and stacking show without waiting for another
                // paint event.
                Child1.child.Invalidate();
            }
            #endregion

            #region 2sided
            // Two-surface layout: buttons 64 and 65 are enabled and 66 and 67 are disabled. Child1
            // and Child2 are rezoomed together.
            if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true
             && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
            {
                // Called once for the layout, not once per surface, and always with Child1's ft.
                MainForm.mainfrm.discsize(newzoomval, Child1.child.ft);


                // Both surfaces get the same factor from the same text, e.g. "80%" gives 0.8 on
                // each, so the two sides render at matching scale.
                Child1.child.zoomper = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / 100).ToString());
                Child2.child2.zoomper = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / 100).ToString());

                // Each surface is centred and then fitted before the next surface is handled. The
                // centre-then-fit order is kept for each surface.
                Child1.child.CenterDrawingArea(Child1.child.zoomper);
                Child1.child.ZoomInOutfittowindow(100.0, MainForm.mainfrm.removevalue);
                Child2.child2.CenterDrawingArea(Child2.child2.zoomper);
                Child2.child2.ZoomInOutfittowindow(100.0, MainForm.mainfrm.removevalue);

                // Restacks Child1's items exactly as the one-surface layout does.
                foreach (UserControl2 pb in Child1.child.Controls)
                {
                    if (pb.Name != "UserControl")
                    {
                        pb.BringToFront();
                    }
                }

                // Applies the same restacking to the second surface, Child2.
                foreach (UserControl2 pb in Child2.child2.Controls)
                {
                    if (pb.Name != "UserControl")
                    {
                        pb.BringToFront();
                    }

                }


                // Both surfaces are repainted only after both have been rezoomed and restacked.
                Child1.child.Invalidate();
                Child2.child2.Invalidate();
            }
            #endregion

            #region 4sided
            // Four-surface layout: all four buttons are enabled. This is the only region that
            // rezooms Child3 and Child4.
            if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true
                && MainForm.mainfrm.toolStripButton66.Enabled == true && MainForm.mainfrm.toolStripButton67.Enabled == true)
            {
                // Even with four surfaces, discsize runs once, with Child1's ft.
                MainForm.mainfrm.discsize(newzoomval, Child1.child.ft);

                // All four surfaces get the same scale factor, read and parsed separately from the
                // zoom text each time.
                Child1.child.zoomper = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / 100).ToString());
                Child2.child2.zoomper = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / 100).ToString());
                Child3.child3.zoomper = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / 100).ToString());
                Child4.child4.zoomper = float.Parse((Convert.ToDouble(MainForm.mainfrm.tZoom.Text.Replace("%", "")) / 100).ToString());
                // Centring and fitting run surface by surface, from Child1 to Child4, each with
                // the same fixed 100.0 and removevalue.
                Child1.child.CenterDrawingArea(Child1.child.zoomper);
                Child1.child.ZoomInOutfittowindow(100.0, MainForm.mainfrm.removevalue);
                Child2.child2.CenterDrawingArea(Child2.child2.zoomper);
                Child2.child2.ZoomInOutfittowindow(100.0, MainForm.mainfrm.removevalue);
                Child3.child3.CenterDrawingArea(Child3.child3.zoomper);
                Child3.child3.ZoomInOutfittowindow(100.0, MainForm.mainfrm.removevalue);
                Child4.child4.CenterDrawingArea(Child4.child4.zoomper);
                Child4.child4.ZoomInOutfittowindow(100.0, MainForm.mainfrm.removevalue);

                // Restacking runs per surface. Controls on one surface never change order relative
                // to those on another, since each surface has its own collection.
                foreach (UserControl2 pb in Child1.child.Controls)
                {
                    if (pb.Name != "UserControl")
                    {
                        pb.BringToFront();
                    }
                }

                // Child2's items are raised in enumeration order, with "UserControl" left in
                // place.
                foreach (UserControl2 pb in Child2.child2.Controls)
                {
                    if (pb.Name != "UserControl")
                    {
                        pb.BringToFront();
                    }

                }
                // Child3's items are restacked in the same way.
                foreach (UserControl2 pb in Child3.child3.Controls)
                {
                    if (pb.Name != "UserControl")
                    {
                        pb.BringToFront();
                    }


                }

                // Child4's items are restacked last.
                foreach (UserControl2 pb in Child4.child4.Controls)
                {
                    if (pb.Name != "UserControl")
                    {
                        pb.BringToFront();
                    }


                }

                // The four repaints are queued together after all zoom and stacking changes are
                // done.
                Child1.child.Invalidate();
                Child2.child2.Invalidate();
                Child3.child3.Invalidate();
                Child4.child4.Invalidate();
            }


            #endregion

            // The dataset refresh runs for Child1 whatever layout region ran above, and the same
            // refresh follows for Child2, Child3 and Child4. Only controls whose barsource is
            // exactly "DataSet" are changed. Others are left as they are.
            foreach (UserControl2 pb in Child1.child.Controls)
            {

                // A control named "UserControl2" is skipped for both text and barcode refresh.
                // This name filter differs from the "UserControl" one used for restacking.
                if (pb.Name != "UserControl2")
                {
                    // Text labels bound to a dataset take their text from the first line of the
                    // dataset file, and are resized to fit it.
                    if (pb.Name == "TextLabel" && pb.barsource == "DataSet")
                    {
                        string s1 = "";
                        // A Graphics object for the label itself, so MeasureString uses that
                        // control's device settings; it is disposed at the end of the branch.
                        Graphics g = pb.CreateGraphics();
                        // The file name comes from the control's bardataset property, placed in a
                        // dataset folder under the application's startup folder, for example
                        // <startup folder>\dataset\items.txt for bardataset "items.txt".
                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        // With no file, the text and size stay as they were, but the label is
                        // still repainted and shown below.
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            // Only the first line is read; any later lines are ignored. An empty
                            // file makes ReadLine return null, which is then stored as the label
                            // text.
                            s1 = FN.ReadLine();
                            pb.text = s1;
                            float getwidth;
                            float getheight;

                            // Width and height both come from MeasureString with the label's
                            // tfont. The result is the size the string needs in that font on this
                            // control's Graphics.
                            SizeF s = g.MeasureString(pb.text, pb.tfont);
                            getwidth = s.Width;
                            s = g.MeasureString(pb.text, pb.tfont);
                            getheight = s.Height;

                            // Each float is rounded to the nearest integer, with halves going to
                            // the even number, and then padded. A measured 52.6 by 18.4 gives a
                            // size of 53 + 1 = 54 by 18 + 2 = 20.
                            pb.Size = new Size(Convert.ToInt32(getwidth) + 1, Convert.ToInt32(getheight) + 2);


                            // Releases the file handle once the first line has been read and the
                            // label has been sized.
                            FN.Dispose();
                        }
                        // Repaints and shows the label whether or not the file was found, so a
                        // hidden dataset label becomes visible here.
                        pb.Invalidate();
                        pb.Show();
                        // Disposes the Graphics created for measuring; a new one is created for
                        // each label.
                        g.Dispose();
                    }



                    // Barcode controls bound to a dataset are re-encoded into a new background
                    // image. This happens only when the dataset file exists.
                    if (pb.Name == "barcode" && pb.barsource == "DataSet")
                    {

                        // A new Barcode object per control keeps alignment, label and rotation
                        // settings from leaking from one control to the next.
                        Barcode brc = new Barcode();
                        Graphics g = pb.CreateGraphics();

                        // Uses the same dataset folder rule as the text labels. Without the file,
                        // no new image is encoded, but the tail of the branch still runs.
                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            string s1 = FN.ReadLine();
                            FN.Close();


                            // The image is encoded at the control's current pixel size, so the
                            // barcode fills the control exactly.
                            int w = Convert.ToInt32(pb.Size.Width);
                            int h = Convert.ToInt32(pb.Size.Height);
                            brc.Alignment = AlignmentPositions.CENTER;
                            // The human-readable label under or over the bars is drawn in the
                            // control's duptxtfont.
                            brc.LabelFont = pb.duptxtfont;
                            // Alignment is matched after trimming and lowercasing, so " Left " and
                            // "LEFT" both give LEFT. Any other text, including "center", falls to
                            // CENTER.
                            switch (pb.baralign.Trim().ToLower())
                            {
                                case "left":
                                    brc.Alignment = AlignmentPositions.LEFT;
                                    break;
                                case "right":
                                    brc.Alignment = AlignmentPositions.RIGHT;
                                    break;
                                default:
                                    brc.Alignment = AlignmentPositions.CENTER;
                                    break;
                            }

                            // UNSPECIFIED marks the case where no name matched; it is the value
                            // tested before encoding.
                            TYPE type = TYPE.UNSPECIFIED;
                            // The display name must match exactly, including case and spacing:
                            // "Code 128" maps to CODE128, but "code 128" or "Code128" falls to the
                            // default. "MSI" always maps to the Mod 10 variant.
                            switch (pb.barencode.ToString().Trim())
                            {
                                case "UPC-A":
                                    type = TYPE.UPCA;
                                    break;
                                case "UPC-E":
                                    type = TYPE.UPCE;
                                    break;
                                case "UPC 2 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                    break;
                                case "UPC 5 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                    break;
                                case "EAN-13":
                                    type = TYPE.EAN13;
                                    break;
                                case "JAN-13":
                                    type = TYPE.JAN13;
                                    break;
                                case "EAN-8":
                                    type = TYPE.EAN8;
                                    break;
                                case "ITF-14":
                                    type = TYPE.ITF14;
                                    break;
                                case "Codabar":
                                    type = TYPE.Codabar;
                                    break;
                                case "PostNet":
                                    type = TYPE.PostNet;
                                    break;
                                case "Bookland/ISBN":
                                    type = TYPE.BOOKLAND;
                                    break;
                                case "Code 11":
                                    type = TYPE.CODE11;
                                    break;
                                case "Code 39":
                                    type = TYPE.CODE39;
                                    break;
                                case "Code 39 Extended":
                                    type = TYPE.CODE39Extended;
                                    break;
                                case "Code 93":
                                    type = TYPE.CODE93;
                                    break;
                                case "LOGMARS":
                                    type = TYPE.LOGMARS;
                                    break;
                                case "MSI":
                                    type = TYPE.MSI_Mod10;
                                    break;
                                case "Interleaved 2 of 5":
                                    type = TYPE.Interleaved2of5;
                                    break;
                                case "Standard 2 of 5":
                                    type = TYPE.Standard2of5;
                                    break;
                                case "Code 128":
                                    type = TYPE.CODE128;
                                    break;
                                case "Code 128-A":
                                    type = TYPE.CODE128A;
                                    break;
                                case "Code 128-B":
                                    type = TYPE.CODE128B;
                                    break;
                                case "Code 128-C":
                                    type = TYPE.CODE128C;
                                    break;
                                case "Telepen":
                                    type = TYPE.TELEPEN;
                                    break;
                                case "FIM":
                                    type = TYPE.FIM;
                                    break;
                                default:
                                    // Shows a blocking message for each barcode with an unknown
                                    // encoding name, so several such controls give several
                                    // messages in a row.
                                    MessageBox.Show("Please specify the encoding type.");
                                    break;
                            }
                            // With no known encoding, the control keeps its previous background
                            // image.
                            if (type != TYPE.UNSPECIFIED)
                            {
                                // Whether the text label is drawn comes from a checkbox on the
                                // TestApp.test form, not from the control. All barcodes refreshed
                                // in one call share that setting.
                                brc.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                // The rotate text is parsed without regard to case, so
                                // "rotate90flipnone" gives Rotate90FlipNone. Text that names no
                                // RotateFlipType member throws ArgumentException and ends the
                                // whole method.
                                brc.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), pb.barrotate, true);
                                // The label position is matched after trimming and uppercasing.
                                // Anything unlisted, including "BOTTOMCENTER" itself, gives
                                // BOTTOMCENTER.
                                switch (pb.barlblloc.ToString().Trim().ToUpper())
                                {
                                    case "BOTTOMLEFT":
                                        brc.LabelPosition = LabelPositions.BOTTOMLEFT;
                                        break;
                                    case "BOTTOMRIGHT":
                                        brc.LabelPosition = LabelPositions.BOTTOMRIGHT;
                                        break;
                                    case "TOPCENTER":
                                        brc.LabelPosition = LabelPositions.TOPCENTER;
                                        break;
                                    case "TOPLEFT":
                                        brc.LabelPosition = LabelPositions.TOPLEFT;
                                        break;
                                    case "TOPRIGHT":
                                        brc.LabelPosition = LabelPositions.TOPRIGHT;
                                        break;
                                    default:
                                        brc.LabelPosition = LabelPositions.BOTTOMCENTER;
                                        break;
                                }
                                // barchk chooses between a transparent background and the plain
                                // encoded image.
                                if (pb.barchk)
                                {

                                    // The encoded value comes from the first row's "Data Set
                                    // Value" column of the control's bardata table, trimmed, and
                                    // not from the line read from the file. The table must have at
                                    // least one row, or the row index throws
                                    // IndexOutOfRangeException. color1 and color2 are passed as
                                    // the two colours of the bars and the background.
                                    Bitmap bt = (Bitmap)brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);

                                    // Takes the colour of the top-left pixel and makes every pixel
                                    // of that exact colour transparent. If the corner is white,
                                    // all white areas, including any white inside the label,
                                    // become see-through.
                                    bt.MakeTransparent(bt.GetPixel(0, 0));
                                    pb.BackgroundImage = bt;

                                }
                                else
                                {
                                    // Without barchk, the encoded image is used as returned, with
                                    // its background left opaque.
                                    pb.BackgroundImage = brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);
                                }

                            }
                        }

                        pb.Width = pb.Width;
                        pb.Height = pb.Height;
                        // Keeps the control's img field in step with the background just set. When
                        // nothing was encoded, img simply takes the existing background.
                        pb.img = pb.BackgroundImage;
                        // Repaints and shows the barcode control, even when no new image was made.
                        pb.Invalidate();
                        pb.Show();
                        // Disposes the Graphics obtained at the start of this barcode branch.
                        g.Dispose();
                    }

                }
            }


            // Child2's dataset refresh, run unconditionally like Child1's. In the one-surface
            // layout it still updates Child2 even though that surface was not rezoomed.
            foreach (UserControl2 pb in Child2.child2.Controls)
            {

                if (pb.Name != "UserControl2")
                {
                    // A dataset-bound text label on Child2 is reloaded from the first line of its
                    // file.
                    if (pb.Name == "TextLabel" && pb.barsource == "DataSet")
                    {
                        string s1 = "";
                        Graphics g = pb.CreateGraphics();
                        // Child2's labels look in the same dataset folder, each under its own
                        // bardataset name.
                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            s1 = FN.ReadLine();
                            pb.text = s1;
                            float getwidth;
                            float getheight;

                            SizeF s = g.MeasureString(pb.text, pb.tfont);
                            getwidth = s.Width;
                            s = g.MeasureString(pb.text, pb.tfont);
                            getheight = s.Height;

                            // The label is sized to the measured text plus 1 pixel of width and 2
                            // of height, after rounding.
                            pb.Size = new Size(Convert.ToInt32(getwidth) + 1, Convert.ToInt32(getheight) + 2);


                            FN.Dispose();
                        }

                        pb.Invalidate();
                        pb.Show();
                        g.Dispose();
                    }

                    // A dataset-bound barcode on Child2 is re-encoded at its current size.
                    if (pb.Name == "barcode" && pb.barsource == "DataSet")
                    {

                        // The encoder is created for this one Child2 control and dropped after the
                        // branch.
                        Barcode brc = new Barcode();
                        Graphics g = pb.CreateGraphics();

                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            string s1 = FN.ReadLine();
                            FN.Close();


                            int w = Convert.ToInt32(pb.Size.Width);
                            int h = Convert.ToInt32(pb.Size.Height);
                            brc.Alignment = AlignmentPositions.CENTER;
                            brc.LabelFont = pb.duptxtfont;
                            // Child2 alignment follows the same case-insensitive left/right/centre
                            // rule.
                            switch (pb.baralign.Trim().ToLower())
                            {
                                case "left":
                                    brc.Alignment = AlignmentPositions.LEFT;
                                    break;
                                case "right":
                                    brc.Alignment = AlignmentPositions.RIGHT;
                                    break;
                                default:
                                    brc.Alignment = AlignmentPositions.CENTER;
                                    break;
                            }

                            TYPE type = TYPE.UNSPECIFIED;
                            // Child2 maps display names to encoding types with the same
                            // exact-match rule. For instance, "EAN-13" gives EAN13 and "JAN-13"
                            // gives JAN13.
                            switch (pb.barencode.ToString().Trim())
                            {
                                case "UPC-A":
                                    type = TYPE.UPCA;
                                    break;
                                case "UPC-E":
                                    type = TYPE.UPCE;
                                    break;
                                case "UPC 2 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                    break;
                                case "UPC 5 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                    break;
                                case "EAN-13":
                                    type = TYPE.EAN13;
                                    break;
                                case "JAN-13":
                                    type = TYPE.JAN13;
                                    break;
                                case "EAN-8":
                                    type = TYPE.EAN8;
                                    break;
                                case "ITF-14":
                                    type = TYPE.ITF14;
                                    break;
                                case "Codabar":
                                    type = TYPE.Codabar;
                                    break;
                                case "PostNet":
                                    type = TYPE.PostNet;
                                    break;
                                case "Bookland/ISBN":
                                    type = TYPE.BOOKLAND;
                                    break;
                                case "Code 11":
                                    type = TYPE.CODE11;
                                    break;
                                case "Code 39":
                                    type = TYPE.CODE39;
                                    break;
                                case "Code 39 Extended":
                                    type = TYPE.CODE39Extended;
                                    break;
                                case "Code 93":
                                    type = TYPE.CODE93;
                                    break;
                                case "LOGMARS":
                                    type = TYPE.LOGMARS;
                                    break;
                                case "MSI":
                                    type = TYPE.MSI_Mod10;
                                    break;
                                case "Interleaved 2 of 5":
                                    type = TYPE.Interleaved2of5;
                                    break;
                                case "Standard 2 of 5":
                                    type = TYPE.Standard2of5;
                                    break;
                                case "Code 128":
                                    type = TYPE.CODE128;
                                    break;
                                case "Code 128-A":
                                    type = TYPE.CODE128A;
                                    break;
                                case "Code 128-B":
                                    type = TYPE.CODE128B;
                                    break;
                                case "Code 128-C":
                                    type = TYPE.CODE128C;
                                    break;
                                case "Telepen":
                                    type = TYPE.TELEPEN;
                                    break;
                                case "FIM":
                                    type = TYPE.FIM;
                                    break;
                                default:
                                    MessageBox.Show("Please specify the encoding type.");
                                    break;
                            }
                            // No encoding happens for an unmatched name; the message has already
                            // been shown.
                            if (type != TYPE.UNSPECIFIED)
                            {
                                // The label setting again comes from TestApp.test's checkbox, so
                                // Child2 barcodes match Child1's in this respect.
                                brc.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                brc.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), pb.barrotate, true);
                                switch (pb.barlblloc.ToString().Trim().ToUpper())
                                {
                                    case "BOTTOMLEFT":
                                        brc.LabelPosition = LabelPositions.BOTTOMLEFT;
                                        break;
                                    case "BOTTOMRIGHT":
                                        brc.LabelPosition = LabelPositions.BOTTOMRIGHT;
                                        break;
                                    case "TOPCENTER":
                                        brc.LabelPosition = LabelPositions.TOPCENTER;
                                        break;
                                    case "TOPLEFT":
                                        brc.LabelPosition = LabelPositions.TOPLEFT;
                                        break;
                                    case "TOPRIGHT":
                                        brc.LabelPosition = LabelPositions.TOPRIGHT;
                                        break;
                                    default:
                                        brc.LabelPosition = LabelPositions.BOTTOMCENTER;
                                        break;
                                }
                                // A transparent background is made from the corner-pixel colour
                                // when barchk is set.
                                if (pb.barchk)
                                {

                                    Bitmap bt = (Bitmap)brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);

                                    // Transparency is keyed on pixel (0, 0), so the result depends
                                    // on the colour drawn in that corner.
                                    bt.MakeTransparent(bt.GetPixel(0, 0));
                                    pb.BackgroundImage = bt;

                                }
                                else
                                {
                                    // The opaque path stores the encoder's image directly as the
                                    // background.
                                    pb.BackgroundImage = brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);
                                }

                            }
                        }

                        pb.Width = pb.Width;
                        pb.Height = pb.Height;
                        // img is synced after the encode, or left equal to the old background when
                        // nothing was encoded.
                        pb.img = pb.BackgroundImage;
                        pb.Invalidate();
                        pb.Show();
                        g.Dispose();
                    }

                }
            }

            // Child3's dataset refresh runs even when the four-surface layout is not active.
            foreach (UserControl2 pb in Child3.child3.Controls)
            {

                if (pb.Name != "UserControl2")
                {
                    // Child3 text labels take the first line of their dataset file as text.
                    if (pb.Name == "TextLabel" && pb.barsource == "DataSet")
                    {
                        string s1 = "";
                        Graphics g = pb.CreateGraphics();
                        // The path is the startup folder, then "dataset", then the control's
                        // bardataset.
                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            s1 = FN.ReadLine();
                            pb.text = s1;
                            float getwidth;
                            float getheight;

                            SizeF s = g.MeasureString(pb.text, pb.tfont);
                            getwidth = s.Width;
                            s = g.MeasureString(pb.text, pb.tfont);
                            getheight = s.Height;

                            // The rounded measured size plus padding replaces Child3's label size;
                            // a missing file leaves it unchanged.
                            pb.Size = new Size(Convert.ToInt32(getwidth) + 1, Convert.ToInt32(getheight) + 2);


                            FN.Dispose();
                        }

                        pb.Invalidate();
                        pb.Show();
                        g.Dispose();
                    }

                    // Child3 barcodes are re-encoded only when the dataset file exists.
                    if (pb.Name == "barcode" && pb.barsource == "DataSet")
                    {
                        Barcode brc = new Barcode();
                        Graphics g = pb.CreateGraphics();

                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            string s1 = FN.ReadLine();
                            FN.Close();


                            // The control's current width and height set the bitmap size, so a
                            // barcode resized in the designer is encoded at its new size.
                            int w = Convert.ToInt32(pb.Size.Width);
                            int h = Convert.ToInt32(pb.Size.Height);
                            brc.Alignment = AlignmentPositions.CENTER;
                            brc.LabelFont = pb.duptxtfont;
                            switch (pb.baralign.Trim().ToLower())
                            {
                                case "left":
                                    brc.Alignment = AlignmentPositions.LEFT;
                                    break;
                                case "right":
                                    brc.Alignment = AlignmentPositions.RIGHT;
                                    break;
                                default:
                                    brc.Alignment = AlignmentPositions.CENTER;
                                    break;
                            }

                            TYPE type = TYPE.UNSPECIFIED;
                            // Child3 uses the same name-to-type mapping. "Bookland/ISBN" gives
                            // BOOKLAND and "ITF-14" gives ITF14.
                            switch (pb.barencode.ToString().Trim())
                            {
                                case "UPC-A":
                                    type = TYPE.UPCA;
                                    break;
                                case "UPC-E":
                                    type = TYPE.UPCE;
                                    break;
                                case "UPC 2 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                    break;
                                case "UPC 5 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                    break;
                                case "EAN-13":
                                    type = TYPE.EAN13;
                                    break;
                                case "JAN-13":
                                    type = TYPE.JAN13;
                                    break;
                                case "EAN-8":
                                    type = TYPE.EAN8;
                                    break;
                                case "ITF-14":
                                    type = TYPE.ITF14;
                                    break;
                                case "Codabar":
                                    type = TYPE.Codabar;
                                    break;
                                case "PostNet":
                                    type = TYPE.PostNet;
                                    break;
                                case "Bookland/ISBN":
                                    type = TYPE.BOOKLAND;
                                    break;
                                case "Code 11":
                                    type = TYPE.CODE11;
                                    break;
                                case "Code 39":
                                    type = TYPE.CODE39;
                                    break;
                                case "Code 39 Extended":
                                    type = TYPE.CODE39Extended;
                                    break;
                                case "Code 93":
                                    type = TYPE.CODE93;
                                    break;
                                case "LOGMARS":
                                    type = TYPE.LOGMARS;
                                    break;
                                case "MSI":
                                    type = TYPE.MSI_Mod10;
                                    break;
                                case "Interleaved 2 of 5":
                                    type = TYPE.Interleaved2of5;
                                    break;
                                case "Standard 2 of 5":
                                    type = TYPE.Standard2of5;
                                    break;
                                case "Code 128":
                                    type = TYPE.CODE128;
                                    break;
                                case "Code 128-A":
                                    type = TYPE.CODE128A;
                                    break;
                                case "Code 128-B":
                                    type = TYPE.CODE128B;
                                    break;
                                case "Code 128-C":
                                    type = TYPE.CODE128C;
                                    break;
                                case "Telepen":
                                    type = TYPE.TELEPEN;
                                    break;
                                case "FIM":
                                    type = TYPE.FIM;
                                    break;
                                default:
                                    MessageBox.Show("Please specify the encoding type.");
                                    break;
                            }
                            if (type != TYPE.UNSPECIFIED)
                            {
                                // Child3 barcodes take the same global label checkbox and the same
                                // case-insensitive rotate parsing.
                                brc.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                brc.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), pb.barrotate, true);
                                switch (pb.barlblloc.ToString().Trim().ToUpper())
                                {
                                    case "BOTTOMLEFT":
                                        brc.LabelPosition = LabelPositions.BOTTOMLEFT;
                                        break;
                                    case "BOTTOMRIGHT":
                                        brc.LabelPosition = LabelPositions.BOTTOMRIGHT;
                                        break;
                                    case "TOPCENTER":
                                        brc.LabelPosition = LabelPositions.TOPCENTER;
                                        break;
                                    case "TOPLEFT":
                                        brc.LabelPosition = LabelPositions.TOPLEFT;
                                        break;
                                    case "TOPRIGHT":
                                        brc.LabelPosition = LabelPositions.TOPRIGHT;
                                        break;
                                    default:
                                        brc.LabelPosition = LabelPositions.BOTTOMCENTER;
                                        break;
                                }
                                // Child3 makes the corner colour transparent when barchk is set.
                                if (pb.barchk)
                                {

                                    Bitmap bt = (Bitmap)brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);

                                    bt.MakeTransparent(bt.GetPixel(0, 0));
                                    pb.BackgroundImage = bt;

                                }
                                else
                                {
                                    pb.BackgroundImage = brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);
                                }

                            }
                        }
                        pb.Width = pb.Width;
                        pb.Height = pb.Height;
                        // img is kept equal to the background for Child3's barcode before the
                        // repaint.
                        pb.img = pb.BackgroundImage;
                        pb.Invalidate();
                        pb.Show();
                        g.Dispose();
                    }

                }
            }

            // Child4's dataset refresh, the last step of the method; an exception on an earlier
            // surface prevents it from running.
            foreach (UserControl2 pb in Child4.child4.Controls)
            {
                if (pb.Name != "UserControl2")
                {
                    // Child4 text labels are refreshed from their files like those on the other
                    // surfaces.
                    if (pb.Name == "TextLabel" && pb.barsource == "DataSet")
                    {
                        string s1 = "";
                        Graphics g = pb.CreateGraphics();
                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            s1 = FN.ReadLine();
                            pb.text = s1;
                            float getwidth;
                            float getheight;

                            SizeF s = g.MeasureString(pb.text, pb.tfont);
                            getwidth = s.Width;
                            s = g.MeasureString(pb.text, pb.tfont);
                            getheight = s.Height;

                            // Child4's labels are resized from the rounded measurement, e.g. 40.5
                            // by 15.5 gives 40 + 1 = 41 by 16 + 2 = 18.
                            pb.Size = new Size(Convert.ToInt32(getwidth) + 1, Convert.ToInt32(getheight) + 2);


                            FN.Dispose();
                        }

                        pb.Invalidate();
                        pb.Show();
                        g.Dispose();
                    }

                    // Child4 barcodes bound to a dataset get a freshly encoded image.
                    if (pb.Name == "barcode" && pb.barsource == "DataSet")
                    {

                        Barcode brc = new Barcode();
                        Graphics g = pb.CreateGraphics();

                        string itepath = System.Windows.Forms.Application.StartupPath + "\\dataset\\" + pb.bardataset;
                        if (File.Exists(itepath))
                        {
                            StreamReader FN = new StreamReader(itepath);
                            string s1 = FN.ReadLine();
                            FN.Close();


                            int w = Convert.ToInt32(pb.Size.Width);
                            int h = Convert.ToInt32(pb.Size.Height);
                            brc.Alignment = AlignmentPositions.CENTER;
                            brc.LabelFont = pb.duptxtfont;
                            switch (pb.baralign.Trim().ToLower())
                            {
                                case "left":
                                    brc.Alignment = AlignmentPositions.LEFT;
                                    break;
                                case "right":
                                    brc.Alignment = AlignmentPositions.RIGHT;
                                    break;
                                default:
                                    brc.Alignment = AlignmentPositions.CENTER;
                                    break;
                            }

                            TYPE type = TYPE.UNSPECIFIED;
                            // Child4's mapping ends with "Telepen" and "FIM". An empty encoding
                            // name also reaches the default and its message.
                            switch (pb.barencode.ToString().Trim())
                            {
                                case "UPC-A":
                                    type = TYPE.UPCA;
                                    break;
                                case "UPC-E":
                                    type = TYPE.UPCE;
                                    break;
                                case "UPC 2 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                    break;
                                case "UPC 5 Digit Ext.":
                                    type = TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                    break;
                                case "EAN-13":
                                    type = TYPE.EAN13;
                                    break;
                                case "JAN-13":
                                    type = TYPE.JAN13;
                                    break;
                                case "EAN-8":
                                    type = TYPE.EAN8;
                                    break;
                                case "ITF-14":
                                    type = TYPE.ITF14;
                                    break;
                                case "Codabar":
                                    type = TYPE.Codabar;
                                    break;
                                case "PostNet":
                                    type = TYPE.PostNet;
                                    break;
                                case "Bookland/ISBN":
                                    type = TYPE.BOOKLAND;
                                    break;
                                case "Code 11":
                                    type = TYPE.CODE11;
                                    break;
                                case "Code 39":
                                    type = TYPE.CODE39;
                                    break;
                                case "Code 39 Extended":
                                    type = TYPE.CODE39Extended;
                                    break;
                                case "Code 93":
                                    type = TYPE.CODE93;
                                    break;
                                case "LOGMARS":
                                    type = TYPE.LOGMARS;
                                    break;
                                case "MSI":
                                    type = TYPE.MSI_Mod10;
                                    break;
                                case "Interleaved 2 of 5":
                                    type = TYPE.Interleaved2of5;
                                    break;
                                case "Standard 2 of 5":
                                    type = TYPE.Standard2of5;
                                    break;
                                case "Code 128":
                                    type = TYPE.CODE128;
                                    break;
                                case "Code 128-A":
                                    type = TYPE.CODE128A;
                                    break;
                                case "Code 128-B":
                                    type = TYPE.CODE128B;
                                    break;
                                case "Code 128-C":
                                    type = TYPE.CODE128C;
                                    break;
                                case "Telepen":
                                    type = TYPE.TELEPEN;
                                    break;
                                case "FIM":
                                    type = TYPE.FIM;
                                    break;
                                default:
                                    MessageBox.Show("Please specify the encoding type.");
                                    break;
                            }
                            if (type != TYPE.UNSPECIFIED)
                            {
                                brc.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                // A null or unknown rotate value on a Child4 barcode throws here,
                                // after the other three surfaces are already refreshed.
                                brc.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), pb.barrotate, true);
                                switch (pb.barlblloc.ToString().Trim().ToUpper())
                                {
                                    case "BOTTOMLEFT":
                                        brc.LabelPosition = LabelPositions.BOTTOMLEFT;
                                        break;
                                    case "BOTTOMRIGHT":
                                        brc.LabelPosition = LabelPositions.BOTTOMRIGHT;
                                        break;
                                    case "TOPCENTER":
                                        brc.LabelPosition = LabelPositions.TOPCENTER;
                                        break;
                                    case "TOPLEFT":
                                        brc.LabelPosition = LabelPositions.TOPLEFT;
                                        break;
                                    case "TOPRIGHT":
                                        brc.LabelPosition = LabelPositions.TOPRIGHT;
                                        break;
                                    default:
                                        brc.LabelPosition = LabelPositions.BOTTOMCENTER;
                                        break;
                                }
                                // barchk on Child4 chooses between transparent and opaque output,
                                // as on the other surfaces.
                                if (pb.barchk)
                                {

                                    Bitmap bt = (Bitmap)brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);

                                    bt.MakeTransparent(bt.GetPixel(0, 0));
                                    pb.BackgroundImage = bt;

                                }
                                else
                                {
                                    pb.BackgroundImage = brc.Encode(type, pb.bardata.Rows[0]["Data Set Value"].ToString().Trim(),
                                        pb.color1,
                                        pb.color2, w, h);
                                }

                            }
                        }
                        pb.Width = pb.Width;
                        pb.Height = pb.Height;
                        // The last sync of img and background before Child4's barcode is repainted
                        // and shown.
                        pb.img = pb.BackgroundImage;
                        pb.Invalidate();
                        pb.Show();
                        g.Dispose();
                    }

                }
            }

        }

    }
}
