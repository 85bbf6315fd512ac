#define TRACE

using System;
using System.IO;
using System.Web;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using BarcodeLib;
using ZalviLin.Controls;


namespace ZalviLin.Printing
{
    /// <summary>
    /// Create new Class for Print Document
    /// </summary>
    public partial class PrintDocument2 : Form
    {

        /// <summary>
        /// PrintPage handler, called once per sheet until HasMorePages is left false. Each call
        /// places the cards whose indexes run from DocumentsPerPage*currentPage up to one less than
        /// (currentPage+1)*DocumentsPerPage. Data-set fields are filled from the row cursors row,
        /// row1, row2 and row3. currentPage, sizeQuestions and those cursors are fields that this
        /// method only ever advances, so they must be reset before a new job or printing resumes
        /// where the last job stopped. With checkBox2 unchecked, panels are placed through
        /// shapechnge; with it checked, through shape.
        /// </summary>
        public void printdocumentfile(Object sender, PrintPageEventArgs e)
        {
            if (checkBox2.Checked == false)
            {
                #region OPTIMUM LEFT PAPER RIGHT ( WITHOUT GAPBETWEEN LABEL )

                // Caps a job at 500 cards. Because the card loop stops at PrintEngine.Count, cards
                // beyond 500 are never printed and no message says so.
                if (PrintEngine.Count > 500)
                {
                    PrintEngine.Count = 500;
                }


                DialogResult result = DialogResult.None;
                // The size question is asked only once per job. sizeQuestions becomes non-zero after
                // it, so later pages keep result at None and print without asking. Answering No
                // leaves result at No: nothing is drawn, HasMorePages keeps its false default, and
                // the job ends on this page.
                if (sizeQuestions == 0)
                {
                    // Convert.ToInt32 throws FormatException unless tbHeight and tbWidth hold
                    // whole numbers. The question is asked when either the height or the width is
                    // below the design's ht or wd. The three branches differ only in which
                    // comparison triggers the question.
                    if (Convert.ToInt32(tbHeight.Text) < Child1.child.ht && Convert.ToInt32(tbWidth.Text) < Child1.child.wd)
                    {
                        result = MessageBox.Show(this, "Label size is out of range,DO you want to continue or not", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        sizeQuestions++;
                    }
                    else if (Convert.ToInt32(tbHeight.Text) < Child1.child.ht)
                    {
                        result = MessageBox.Show(this, "Label size is out of range,DO you want to continue or not", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        sizeQuestions++;
                    }
                    else if (Convert.ToInt32(tbWidth.Text) < Child1.child.wd)
                    {
                        result = MessageBox.Show(this, "Label size is out of range,DO you want to continue or not", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        sizeQuestions++;
                    }
                }


                if (result == DialogResult.Yes || result == DialogResult.None)
                {

                    text = "Design Using ELTETIX Birthday Cards Designer(Demo)" + Environment.NewLine + "   www.cardsdesigner.example";

                    // Measured with arialFont1 as it stands when this page starts. The font size
                    // chosen further down for small or large cards only affects this measurement
                    // on the next page.
                    SizeF stringSize = e.Graphics.MeasureString(text, arialFont1);

                    // Centres the text horizontally. A card 400 wide with text 300 wide gives
                    // (400-300)/2 = 50. Math.Abs keeps the offset positive even when the text is
                    // wider than the card.
                    int xaxis = (int)Math.Abs((Child1.child.Width - stringSize.Width) / 2);
                    int yaxis = (int)Math.Abs((Child1.child.Height - stringSize.Height) / 2);
                    // yaxis is halved again, so the text starts a quarter of the spare height from
                    // the top. A card 560 high with text 40 high gives yaxis 260 and a top of 130.
                    // The rectangle keeps the full card size, so any text running past the bitmap
                    // edge is simply not drawn.
                    Rectangle rectangle = new Rectangle(xaxis, yaxis / 2, Child1.child.Width, Child1.child.Height);

                    Size size = new Size();
                    size.Height = Convert.ToInt32(Child1.child.Height);
                    size.Width = Convert.ToInt32(Child1.child.Width);

                    int count = 0;


                    // 1.0416666 is 100/96. Designs are measured in 96-per-inch screen pixels, but
                    // printer page units are hundredths of an inch, so a 384-pixel card prints 400
                    // units (4 inches) wide. Everything drawn after this is scaled by the same
                    // factor, including the translations that carry the page margins.
                    e.Graphics.ScaleTransform(1.0416666F, 1.0416666F);
                    // These lists record, per panel, which data-set fields were found on this
                    // page. They are cleared once per page, not once per card. So after the first
                    // card that finds a data set, the extra capture guarded by Count == 0 is
                    // skipped for the rest of the page.
                    datasetcount.Clear(); datasetcount1.Clear(); datasetcount2.Clear(); datasetcount3.Clear();
                    identifycontrol.Clear();

                    // First card index of this page. With 8 cards per page, page 2 (counted from
                    // zero) starts at 16 and the loop runs to 23.
                    count = PrintEngine.DocumentsPerPage * currentPage;
                    for (; count < (currentPage+1) * PrintEngine.DocumentsPerPage; count++)
                    {
                    // On the final page, printing ends here as soon as the cards run out. On this
                    // path currentPage is not advanced and the progress bar is not updated.
                    if (count >= PrintEngine.Count)
                    {
                        e.HasMorePages = false;
                        return;
                    }

                    Cell cell = PrintEngine.Cells[count];

                    // 3.7795275590551185 is 96/25.4, the number of pixels per millimetre at 96 per
                    // inch. Card and separator sizes are in millimetres. For example, column 2
                    // with wd 105 and ColumnsSepWidth 5 gives 2*110*3.7795 ≈ 831 pixels, before
                    // the left margin is added.
                    double xfactor = 3.7795275590551185;

                    // The layout is chosen by which toolbar buttons are enabled. Only 64 gives a
                    // single card, 64 and 65 give a folded card, and all four give a tent card.
                    // Any other combination matches none of the three layout blocks, so nothing is
                    // drawn for the card.
                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == false && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
                    {
                        // Horizontal offset of this slot in pixels: the column index times (card
                        // width + separator) in millimetres, times the pixel factor, plus the left
                        // margin. The margin is added unconverted and is scaled with everything
                        // else by the transform above.
                        xTranslation = Convert.ToInt32(cell.Column * (PrintEngine.Document.wd + PrintEngine.Format.ColumnsSepWidth) * xfactor + PrintEngine.Format.PageSettings.Margins.Left);

                        // Vertical offset, built the same way. Row 3 with ht 148 and RowsSepHeight
                        // 4 gives 3*152*3.7795 ≈ 1723 pixels, plus the top margin.
                        yTranslation = Convert.ToInt32((cell.Row) * (PrintEngine.Document.ht + PrintEngine.Format.RowsSepHeight) * xfactor + PrintEngine.Format.PageSettings.Margins.Top);
                    }

                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
                    {
                        // A folded card stacks two panels, so each card takes two panel rows. Card
                        // row 1 starts where panel row 2 would.
                        cell.Row *= 2;
                        xTranslation = Convert.ToInt32(cell.Column * (PrintEngine.Document.wd + PrintEngine.Format.ColumnsSepWidth) * xfactor + PrintEngine.Format.PageSettings.Margins.Left);

                        yTranslation = Convert.ToInt32(cell.Row * PrintEngine.Document.ht * xfactor + PrintEngine.Format.PageSettings.Margins.Top + cell.Row * PrintEngine.Format.RowsSepHeight);
                    }

                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled == true && MainForm.mainfrm.toolStripButton67.Enabled == true)
                    {
                        // A tent card is two panels by two, so both the row and the column index
                        // are doubled.
                        cell.Row *= 2;
                        cell.Column *= 2;
                        xTranslation = Convert.ToInt32(cell.Column * PrintEngine.Document.wd * xfactor + PrintEngine.Format.PageSettings.Margins.Left + cell.Column * PrintEngine.Format.ColumnsSepWidth);

                        yTranslation = Convert.ToInt32(cell.Row * PrintEngine.Document.ht * xfactor + PrintEngine.Format.PageSettings.Margins.Top + cell.Row * PrintEngine.Format.RowsSepHeight);
                    }

                    // Runs before any panel is captured with DrawToBitmap, so whatever it removes
                    // does not appear in the printed images.
                    PickBox.picbox.Remove();


                    #region SIMPLE A6

                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == false && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
                    {

                        Bitmap bitmap1 = new Bitmap(Child1.child.Width, Child1.child.Height);

                        // The collected names decide whether any control on the front panel takes
                        // part in data-set filling.
                        identifycontrol.Clear();
                        // Every child of the panel is cast to UserControl2. Any other control type
                        // on the panel throws InvalidCastException.
                        foreach (UserControl2 uc2 in Child1.child.Controls)
                            identifycontrol.Add(uc2.Name);

                        // Panels with no barcode or TextLabel control are captured as designed and
                        // leave the row cursor unchanged.
                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child1.child.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    // Only fields bound to a data set change from card to card;
                                    // all others are captured as designed.
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        // Data sets are files in the dataset folder beside the
                                        // executable, named by bardataset. If the file is missing,
                                        // the field prints as designed.
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            // Tracks the length of the longest data-set line used
                                            // for sizing so far. Starting at 1 means a file whose
                                            // lines are all one character or shorter never resizes
                                            // the label. The variable is declared afresh for every
                                            // card, so each card re-measures the whole file.
                                            int strlen = 1;
                                            // Marks that this panel found its data set on this
                                            // page, which suppresses the Count == 0 capture after
                                            // the loop.
                                            datasetcount.Add(imageuc.barsource);

                                            // The body runs at most once, because every path
                                            // through it ends in break. It acts as a guard that
                                            // skips the fill once the cursor reaches
                                            // PrintEngine.Count; in that case the panel is not
                                            // captured here at all.
                                            while (row < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    // This row count comes from the table loaded for an
                                                    // earlier card. The reload just below replaces that
                                                    // table before the row is read.
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {

                                                        // Reloads the data set file for every card. The
                                                        // table is taken from dataset.datasetfrm, not from
                                                        // ds, so openfilename must fill that shared instance
                                                        // for this to see the new rows.
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();

                                                        // The table must have a column named "Data Set
                                                        // Value". A DBNull value converts to an empty
                                                        // string.
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        // barsize is in millimetres. A 40 × 15 mm barcode
                                                        // becomes 151 × 57 pixels.
                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;

                                                        // The match is case-insensitive; anything other than
                                                        // left or right, including an empty string, centres
                                                        // the barcode. A null baralign throws outside the
                                                        // try below, and the exception escapes this handler.
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        // Maps the encoding names offered to the user onto
                                                        // BarcodeLib types. After trimming, the match is
                                                        // exact and case-sensitive.
                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                // This runs for each card and each barcode with an
                                                                // unrecognised encoding name, so the message can
                                                                // appear many times in one job. type stays
                                                                // UNSPECIFIED, no new image is encoded, and the
                                                                // control keeps its current background image.
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {

                                                                // Whether the human-readable label is included is a
                                                                // global setting read from TestApp.test, not a
                                                                // per-barcode setting.
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                // barrotate must name a RotateFlipType member; case
                                                                // is ignored, so "rotate90flipnone" works. Any other
                                                                // value throws, and the catch below handles it.
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                // Anything other than these five names, including an
                                                                // empty string, puts the label at bottom centre.
                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    // With barchk set, whatever colour sits at the
                                                                    // top-left pixel of the encoded image becomes
                                                                    // transparent everywhere in that image.
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue, imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }

                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // Any exception from the rotation parse or from
                                                            // encoding, such as data the chosen symbology
                                                            // rejects, lands here. The barcode is hidden, the
                                                            // panel is captured without it, and the while loop
                                                            // is left.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                                                            // break leaves only the while loop. The surrounding
                                                            // foreach still processes the remaining controls,
                                                            // and they may capture the panel again.
                                                            break;
                                                        }

                                                        // img follows the control's background image. After
                                                        // an unrecognised encoding name, that is still the
                                                        // image from the previous card.
                                                        imageuc.img = imageuc.BackgroundImage;

                                                        // Show undoes a Hide from an earlier card, whether
                                                        // that card ran past the last row or failed to
                                                        // encode.
                                                        imageuc.Show();
                                                        imageuc.Parent.Invalidate();
                                                    }
                                                    // Equality hides the field on the first card past
                                                    // the last row. With 3 rows, cards 0 to 2 are filled
                                                    // and card 3 hides it. Later cards leave it hidden,
                                                    // because only a successful encode above shows it
                                                    // again.
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();

                                                        imageuc.Parent.Invalidate();

                                                    }
                                                }
                                                else
                                                {
                                                    // This Graphics is used only to measure data-set
                                                    // lines in the control's text font.
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {

                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        // With auto-size or shadow on, the label is grown to
                                                        // fit the longest line in the raw data set file, not
                                                        // just this row. As a result the label has the same
                                                        // size on every card.
                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                // Lines are compared by character count, not
                                                                // measured width, so a shorter line of wide letters
                                                                // never wins. For line lengths 5, 12 and 8 the label
                                                                // is resized twice, ending with the 12-character
                                                                // line.
                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;


                                                                    strlen = str.Length;

                                                                    // setsize1 receives the measured width, the measured
                                                                    // height, and the height rounded to an integer. Its
                                                                    // result replaces the control's size.
                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }


                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        // Past the last row the text is blanked, and the
                                                        // field is also hidden at the first such card.
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                // The whole panel is captured after each data-set
                                                // field, overwriting the previous capture. The last
                                                // capture therefore holds every field updated so far
                                                // for this card.
                                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            // The data set file is missing, so the panel is
                                            // captured with the field as designed.
                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                        }
                                    }

                                    else
                                    {
                                        // The field is not bound to a data set, so the panel is
                                        // captured as it stands.
                                        Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                    }
                                }

                            }
                            // Captures the panel when no field on it has found a data set file so
                            // far on this page.
                            if (datasetcount.Count == 0)
                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                            // Advances the front-panel row cursor once per card, after every
                            // control on the panel has read the same row, so card N shows row N of
                            // each data set. The cursor only advances for panels that hold a
                            // barcode or TextLabel control.
                            row++;
                        }
                        else
                        {
                            // No barcode or TextLabel on the panel: it is captured as designed,
                            // and row is not advanced.
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                        }


                        // The watermark goes onto the captured bitmap, not onto the on-screen
                        // panel.
                        Graphics g1 = Graphics.FromImage(bitmap1);
                        // Cards up to 200 pixels wide get a 7-point watermark; wider cards get 11
                        // points. arialFont1 is a field, so this choice also sets the font
                        // measured at the start of the next page.
                        if (bitmap1.Width <= 200)
                            arialFont1 = new Font("Arial Black", 7, System.Drawing.FontStyle.Bold);
                        else
                            arialFont1 = new Font("Arial Black", 11, System.Drawing.FontStyle.Bold);

                        // The gradient runs from black at the left edge to red at the right,
                        // across the front panel's width.
                        LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Child1.child.Width, Child1.child.Height), Color.Black, Color.Red, LinearGradientMode.Horizontal);
                        g1.DrawString(text, arialFont1, brush, rectangle);

                        // shapechnge returns a new bitmap for panel 1; both it and its source are
                        // disposed below.
                        Bitmap shaped1 = this.shapechnge(bitmap1, 1);

                        // Drawn at the slot offset in pixels; the transform converts both position
                        // and size to page units.
                        e.Graphics.DrawImage(shaped1, xTranslation, yTranslation, shaped1.Width, shaped1.Height);

                        bitmap1.Dispose();
                        shaped1.Dispose();
                        brush.Dispose();
                        g1.Dispose();
                    }


                    #endregion

                    #region FOLD A6 

                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
                    {

                        // The back panel is captured at Child2's own size, while the front panel
                        // uses Child1's size.
                        Bitmap bitmap1 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        Bitmap bitmap2 = new Bitmap(Child2.child2.Width, Child2.child2.Height);

                        // The front panel of the folded card is filled exactly as in the
                        // single-card layout, using the cursor row.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child1.child.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("TextLabel") || identifycontrol.Contains("barcode"))
                        {
                            foreach (UserControl2 imageuc in Child1.child.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;

                                            datasetcount.Add(imageuc.barsource);

                                            // Once-through guard on the front-panel cursor, as in
                                            // the single-card layout.
                                            while (row < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    // This row count comes from the table loaded for an
                                                    // earlier card; the table is reloaded just below
                                                    // before the row is read.
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        // Millimetres to pixels for the barcode size, as in
                                                        // the single-card layout.
                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);

                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {

                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                // barrotate must name a RotateFlipType member, with
                                                                // case ignored; a bad name is handled by the catch
                                                                // below.
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }

                                                                // Whatever colour sits at the top-left pixel becomes
                                                                // transparent throughout the image.
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop; the
                                                            // remaining controls on the panel are still
                                                            // processed.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Parent.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row. In the
                                                    // folded layout nothing in this method shows it
                                                    // again afterwards.
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();

                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        // Grows the label to the longest raw line of the
                                                        // data set file, measured by character count.
                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }


                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                // Recapture after each data-set field; the last
                                                // capture holds all the updates for this card.
                                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                    }
                                }

                            }
                            // Runs only when no field on the front panel has found its data set on
                            // this page.
                            if (datasetcount.Count == 0)
                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                            // Advances the front cursor once for this card.
                            row++;
                        }
                        else
                        {
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                        }


                        // Back panel: the same fill, driven by its own cursor row1, so its fields
                        // also start at row 0.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child2.child2.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child2.child2.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;

                                            // The back panel shares datasetcount with the front
                                            // panel, so a data set found on either panel
                                            // suppresses the Count == 0 capture for both.
                                            datasetcount.Add(imageuc.barsource);

                                            // Once-through guard on the back-panel cursor row1.
                                            while (row1 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    // This row count comes from the table loaded for an
                                                    // earlier card; the table is reloaded just below.
                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;


                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode on the back panel and leaves only the
                                                            // while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the data set's last
                                                    // row.
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();

                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                // The back panel is recaptured after each data-set
                                                // field.
                                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                    }
                                }
                            }
                            // Runs only if neither panel has recorded a data set on this page,
                            // because the list is shared with the front panel.
                            if (datasetcount.Count == 0)
                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                            // Advances the back-panel cursor once for this card.
                            row1++;
                        }
                        else
                        {
                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                        }
                        // The brush spans Child1's size and is used for both panels.
                        LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Child1.child.Width, Child1.child.Height), Color.Black, Color.Red, LinearGradientMode.Horizontal);


                        Graphics g1 = Graphics.FromImage(bitmap1);
                        // The watermark size is chosen from the front panel's width, and that size
                        // applies to both panels.
                        if (bitmap1.Width <= 200)
                            arialFont1 = new Font("Arial Black", 7, System.Drawing.FontStyle.Bold);
                        else
                            arialFont1 = new Font("Arial Black", 11, System.Drawing.FontStyle.Bold);
                        g1.DrawString(text, arialFont1, brush, rectangle);

                        Graphics g2 = Graphics.FromImage(bitmap2);
                        // The back panel gets the same watermark rectangle as the front, even
                        // though its size may differ.
                        g2.DrawString(text, arialFont1, brush, rectangle);

                        Bitmap shaped1 = this.shapechnge(bitmap1, 1);

                        // shapechnge is called with panel number 2 for the back panel.
                        Bitmap shaped2 = this.shapechnge(bitmap2, 2);
                        // The back panel is turned upside down before it is drawn.
                        shaped2.RotateFlip(RotateFlipType.Rotate180FlipNone);

                        // The front panel goes directly below the back panel, offset by the back
                        // panel's captured height.
                        e.Graphics.DrawImage(shaped1, xTranslation, bitmap2.Height + yTranslation, shaped1.Width, shaped1.Height);

                        // The back panel sits at the slot origin, on top.
                        e.Graphics.DrawImage(shaped2, xTranslation, yTranslation, shaped2.Width, shaped2.Height);
                        shaped1.Dispose();
                        shaped2.Dispose();
                        brush.Dispose();
                        bitmap1.Dispose();
                        bitmap2.Dispose();
                        g1.Dispose();
                        g2.Dispose();
                    }
                    #endregion


                    #region TENT CARDS A6
                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled == true && MainForm.mainfrm.toolStripButton67.Enabled == true)
                    {
                        // The brush and all four bitmaps use the front panel's size. Panels 2 to 4
                        // are captured at that size, so unless they match Child1 they are cropped
                        // or padded with blank space.
                        LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Child1.child.Width, Child1.child.Height), Color.Black, Color.Red, LinearGradientMode.Horizontal);

                        Bitmap bitmap1 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        Bitmap bitmap2 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        Bitmap bitmap3 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        Bitmap bitmap4 = new Bitmap(Child1.child.Width, Child1.child.Height);

                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child1.child.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            // Panel 1 of the tent card, filled with the cursor row as in the
                            // other layouts.
                            foreach (UserControl2 imageuc in Child1.child.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount.Add(imageuc.barsource);

                                            // Once-through guard on cursor row.
                                            while (row < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;

                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }
                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                    }
                                }

                            }
                            // Runs only when panel 1 has found no data set on this page.
                            if (datasetcount.Count == 0)
                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            // Advances the panel-1 cursor.
                            row++;
                        }
                        else
                        {
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                        }

                        // Panel 2 of the tent card, driven by the cursor row1.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child2.child2.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child2.child2.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            // Panel 2 records into datasetcount1, which is kept
                                            // separate from panel 1's list.
                                            datasetcount1.Add(imageuc.barsource);

                                            // Once-through guard on cursor row1.
                                            while (row1 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);

                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                    }
                                }

                            }

                            // Checks only panel 2's own list.
                            if (datasetcount1.Count == 0)
                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                            // Advances the panel-2 cursor.
                            row1++;
                        }
                        else
                        {
                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                        }


                        // Panel 3 of the tent card, using the cursor row2 and the list
                        // datasetcount2.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child3.child3.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child3.child3.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount2.Add(imageuc.barsource);

                                            // Once-through guard on cursor row2.
                                            while (row2 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row2 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row2]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null;
                                                            imageuc.Hide();

                                                            Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row2 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row2 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();

                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row2]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row2 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                                        }
                                    }
                                    else
                                    {
                                        Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                                    }

                                }
                            }
                            if (datasetcount2.Count == 0)
                                Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                            // Advances the panel-3 cursor.
                            row2++;
                        }
                        else
                        {
                            Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                        }


                        // Panel 4 of the tent card, using the cursor row3 and the list
                        // datasetcount3.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child4.child4.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child4.child4.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount3.Add(imageuc.barsource);

                                            // Once-through guard on cursor row3.
                                            while (row3 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row3 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row3]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();
                                                            Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row3 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row3 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();

                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row3]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row3 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                                        }
                                    }
                                    else
                                    {
                                        Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                                    }

                                }
                            }
                            if (datasetcount3.Count == 0)
                                Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));

                            // Advances the panel-4 cursor.
                            row3++;
                        }
                        else
                        {
                            Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                        }


                        Size size1 = new Size();
                        size1.Height = Convert.ToInt32(size.Height);
                        size1.Width = Convert.ToInt32(size.Width);

                        // The watermark size is chosen from panel 1's width and applies to all
                        // four panels.
                        if (bitmap1.Width <= 200)
                            arialFont1 = new Font("Arial Black", 7, System.Drawing.FontStyle.Bold);
                        else
                            arialFont1 = new Font("Arial Black", 11, System.Drawing.FontStyle.Bold);

                        Graphics g1 = Graphics.FromImage(bitmap1);
                        Graphics g3 = Graphics.FromImage(bitmap3);
                        g1.DrawString(text, arialFont1, brush, rectangle);
                        g3.DrawString(text, arialFont1, brush, rectangle);
                        Graphics g2 = Graphics.FromImage(bitmap2);
                        Graphics g4 = Graphics.FromImage(bitmap4);
                        g2.DrawString(text, arialFont1, brush, rectangle);
                        g4.DrawString(text, arialFont1, brush, rectangle);

                        // Each panel is passed to shapechnge with its own panel number.
                        Bitmap shaped1 = this.shapechnge(bitmap1, 1);

                        Bitmap shaped3 = this.shapechnge(bitmap3, 3);
                        Bitmap shaped2 = this.shapechnge(bitmap2, 2);

                        Bitmap shaped4 = this.shapechnge(bitmap4, 4);

                        // This arrangement puts the front at bottom right, panel 4 at top right,
                        // panel 2 at bottom left and panel 3 at top left. Every panel except the
                        // front is turned 180°. The offsets use the captured sizes, which are all
                        // Child1's size.
                        if (Property.pro.radioButton1.Checked)
                        {
                            e.Graphics.DrawImage(shaped1, bitmap4.Width + xTranslation, bitmap2.Height + yTranslation, shaped1.Width, shaped1.Height);
                            shaped4.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped4, bitmap3.Width + xTranslation, yTranslation, shaped4.Width, shaped4.Height);
                            shaped2.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped2, xTranslation, bitmap3.Height + yTranslation, shaped2.Width, shaped2.Height);
                            shaped3.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped3, xTranslation, yTranslation, shaped3.Width, shaped3.Height);
                        }
                        else 
                        {
                            // The other arrangement puts the front at bottom right, panel 4
                            // upright at bottom left, panel 2 turned at top right and panel 3
                            // turned at top left.
                            e.Graphics.DrawImage(shaped1, bitmap4.Width + xTranslation, bitmap2.Height + yTranslation, shaped1.Width, shaped1.Height);
                            // Panel 2 is turned here, before it is drawn after panel 4.
                            shaped2.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped4, xTranslation, bitmap3.Height + yTranslation, shaped4.Width, shaped4.Height);
                            e.Graphics.DrawImage(shaped2, xTranslation + bitmap3.Width, yTranslation, shaped2.Width, shaped2.Height);
                            shaped3.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped3, xTranslation, yTranslation, shaped3.Width, shaped3.Height);
                        }

                        shaped1.Dispose();
                        shaped2.Dispose();
                        shaped3.Dispose();
                        shaped4.Dispose();

                        bitmap1.Dispose();
                        bitmap2.Dispose();
                        bitmap3.Dispose();
                        bitmap4.Dispose();
                        brush.Dispose();
                        g1.Dispose();
                        g2.Dispose();
                        g3.Dispose();
                        g4.Dispose();
                    }

                    #endregion
                    }

                    // After a full loop, count is one past the last card index; with 8 cards per
                    // page on page 2 it is 24. ProgressBar.Value throws
                    // ArgumentOutOfRangeException if count is above the bar's Maximum.
                    progressBar1.Value = count;
                    progressBar1.PerformStep();
                    // The next call prints the next page. More pages are requested until
                    // PagesCount is reached; this and the early return inside the loop are the
                    // only places HasMorePages is set.
                    currentPage++;
                    if (currentPage >= PrintEngine.PagesCount)
                    {
                        e.HasMorePages = false;
                        return;
                    }
                    else
                        e.HasMorePages = true;
                }
                #endregion
            }

            else
            {
                #region CLASSICAL ( WITHOUT GAPBETWEEN LABEL RIGHT )
              
                // The same 500-card cap as in the other layout.
                if (PrintEngine.Count > 500)
                {
                    PrintEngine.Count = 500;
                }

                DialogResult result = DialogResult.None;
                // The same once-per-job size question. Answering No ends the job after a blank
                // page.
                if (sizeQuestions == 0)
                {
                    // Convert.ToInt32 throws FormatException unless both boxes hold whole numbers.
                    if (Convert.ToInt32(tbHeight.Text) < Child1.child.ht && Convert.ToInt32(tbWidth.Text) < Child1.child.wd)
                    {
                        result = MessageBox.Show(this, "Label size is out of range,DO you want to continue or not", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        sizeQuestions++;
                    }
                    else if (Convert.ToInt32(tbHeight.Text) < Child1.child.ht)
                    {
                        result = MessageBox.Show(this, "Label size is out of range,DO you want to continue or not", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        sizeQuestions++;
                    }
                    else if (Convert.ToInt32(tbWidth.Text) < Child1.child.wd)
                    {
                        result = MessageBox.Show(this, "Label size is out of range,DO you want to continue or not", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        sizeQuestions++;
                    }
                }

                if (result == DialogResult.Yes || result == DialogResult.None)
                {

                    text = "Design Using ELTETIX Birthday Cards Designer(Demo)" + Environment.NewLine + "   www.cardsdesigner.example";

                    SizeF stringSize = e.Graphics.MeasureString(text, arialFont1);

                    // The watermark offsets are computed as in the other layout; the fold and tent
                    // blocks below halve them to suit their shrunken panels.
                    int xaxis = (int)Math.Abs((Child1.child.Width - stringSize.Width) / 2);
                    int yaxis = (int)Math.Abs((Child1.child.Height - stringSize.Height) / 2);
                    Rectangle rectangle = new Rectangle(xaxis, yaxis / 2, Child1.child.Width, Child1.child.Height);

                    // Full front-panel size in pixels; the fold and tent layouts below shrink
                    // their panels to half of it.
                    Size size = new Size();
                    size.Height = Convert.ToInt32(Child1.child.Height);
                    size.Width = Convert.ToInt32(Child1.child.Width);

                    int count = 0;

                    // Scales 96-per-inch pixels to hundredths of an inch, as in the other layout.
                    e.Graphics.ScaleTransform(1.0416666F, 1.0416666F);
                    datasetcount.Clear(); datasetcount1.Clear(); datasetcount2.Clear(); datasetcount3.Clear();
                    identifycontrol.Clear();

                    // First card index of this page, as in the other layout.
                    count = PrintEngine.DocumentsPerPage * currentPage;

                    for (; count < (currentPage+1) * PrintEngine.DocumentsPerPage; count++)
                    {
                    // The final page ends here once the cards run out, without advancing
                    // currentPage.
                    if (count >= PrintEngine.Count)
                    {
                        e.HasMorePages = false;
                        return;
                    }
                    Cell cell = PrintEngine.Cells[count];

                    // Pixels per millimetre at 96 per inch.
                    double xfactor = 3.7795275590551185;

                    // Each card gets exactly one slot here, with no row or column doubling. Fold
                    // and tent cards fit inside that single slot by shrinking their panels.
                    xTranslation = Convert.ToInt32(cell.Column * (PrintEngine.Document.wd + PrintEngine.Format.ColumnsSepWidth) * xfactor + PrintEngine.Format.PageSettings.Margins.Left);

                    yTranslation = Convert.ToInt32((cell.Row) * (PrintEngine.Document.ht + PrintEngine.Format.RowsSepHeight) * xfactor + PrintEngine.Format.PageSettings.Margins.Top);

                    // Runs before the panels are captured, so whatever it removes stays out of the
                    // printed images.
                    PickBox.picbox.Remove();

                    #region SIMPLE A6
                    
                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == false && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
                    {

                        LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Child1.child.Width, Child1.child.Height), Color.Black, Color.Red, LinearGradientMode.Horizontal);

                        Bitmap bitmap1 = new Bitmap(Child1.child.Width, Child1.child.Height);

                        identifycontrol.Clear();
                        // Every child of the panel must be a UserControl2, or the cast throws.
                        foreach (UserControl2 uc2 in Child1.child.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child1.child.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount.Add(imageuc.barsource);

                                            // Once-through guard on the cursor row.
                                            while (row < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    // This row count comes from the table loaded for an
                                                    // earlier card; the table is reloaded just below.
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {

                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();

                                                        // The value is read from the "Data Set Value"
                                                        // column; DBNull becomes an empty string.
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;

                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                // Shown for every card with an unrecognised encoding
                                                                // name; the control then keeps its current image.
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {

                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }

                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop; other
                                                            // controls are still processed.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        // Show undoes a Hide from an earlier card.
                                                        imageuc.Show();
                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {

                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }


                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                // Recapture after each data-set field.
                                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                    }
                                }

                            }
                            if (datasetcount.Count == 0)
                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                            // Advances the front cursor once for this card.
                            row++;
                        }
                        else
                        {
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                        }

                        // Cards up to 200 pixels wide get a 7-point watermark; wider cards get 11
                        // points.
                        if (bitmap1.Width <= 200)
                            arialFont1 = new Font("Arial Black", 7, System.Drawing.FontStyle.Bold);
                        else
                            arialFont1 = new Font("Arial Black", 11, System.Drawing.FontStyle.Bold);


                        Graphics g1 = Graphics.FromImage(bitmap1);
                        g1.DrawString(text, arialFont1, brush, rectangle);

                        // The classical layout passes panels to shape rather than shapechnge.
                        Bitmap shaped1 = this.shape(bitmap1, 1);

                        // Placed at the slot offset; the transform scales it to page units.
                        e.Graphics.DrawImage(shaped1, xTranslation, yTranslation, shaped1.Width, shaped1.Height);

                        bitmap1.Dispose();
                        shaped1.Dispose();
                        brush.Dispose();
                        g1.Dispose();
                    }


                    #endregion

                    #region FOLD A6
                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled == false && MainForm.mainfrm.toolStripButton67.Enabled == false)
                    {
                        LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Child1.child.Width, Child1.child.Height), Color.Black, Color.Red, LinearGradientMode.Horizontal);

                        Bitmap bitmap1 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        // Both panels are captured at the front panel's full size before being
                        // shrunk.
                        Bitmap bitmap2 = new Bitmap(Child1.child.Width, Child1.child.Height);

                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child1.child.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("TextLabel") || identifycontrol.Contains("barcode"))
                        {
                            foreach (UserControl2 imageuc in Child1.child.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;

                                            datasetcount.Add(imageuc.barsource);

                                            // Once-through guard on the cursor row.
                                            while (row < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);

                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {

                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }

                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();

                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }


                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                    }
                                }

                            }
                            if (datasetcount.Count == 0)
                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                            // Advances the front cursor.
                            row++;
                        }
                        else
                        {
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                        }


                        // Back panel of the folded card, driven by its own cursor row1.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child2.child2.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child2.child2.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;

                                            // Shares datasetcount with the front panel, as in the
                                            // other folded layout.
                                            datasetcount.Add(imageuc.barsource);

                                            // Once-through guard on cursor row1.
                                            while (row1 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;

                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();

                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                    }
                                }
                            }
                            if (datasetcount.Count == 0)
                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                            // Advances the back-panel cursor.
                            row1++;
                        }
                        else
                        {
                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                        }
                        // With radioButton3 checked, the two panels sit side by side at half
                        // width; otherwise they are stacked at half height. A 400 × 560 panel
                        // becomes 200 × 560 or 400 × 280.
                        Size size1 = new Size();
                        if (Property.pro.radioButton3.Checked)
                        {
                            size1.Height = Convert.ToInt32(size.Height);
                            size1.Width = Convert.ToInt32(size.Width / 2);
                        }
                        else
                        {
                            size1.Height = Convert.ToInt32(size.Height / 2);
                            size1.Width = Convert.ToInt32(size.Width);
                        }

                        // The Bitmap(Image, Size) constructor scales the capture down to size1
                        // rather than cropping it.
                        Bitmap bitmap3 = new Bitmap(bitmap1, size1);
                        Bitmap bitmap4 = new Bitmap(bitmap2, size1);

                        // Shrunk panels up to 200 pixels wide get a 4-point watermark; wider ones
                        // get 11 points.
                        if (bitmap3.Width <= 200)
                            arialFont3 = new Font("Arial Black", 4, System.Drawing.FontStyle.Bold);
                        else
                            arialFont3 = new Font("Arial Black", 11, System.Drawing.FontStyle.Bold);
                        if (Property.pro.radioButton3.Checked)
                        {
                            // The offsets are halved to follow the halved panels: 50 and 260
                            // become 25 and 130.
                            Rectangle rect1 = new Rectangle(xaxis / 2, yaxis / 2, Child1.child.Width, Child1.child.Height);
                            Graphics g3 = Graphics.FromImage(bitmap3);
                            g3.DrawString(text, arialFont3, brush, rect1);

                            Graphics g4 = Graphics.FromImage(bitmap4);
                            g4.DrawString(text, arialFont3, brush, rect1);
                        }
                        else
                        {
                            Rectangle rect2 = new Rectangle(xaxis / 2, yaxis / 2, Child1.child.Width, Child1.child.Height);
                            Graphics g3 = Graphics.FromImage(bitmap3);
                            // The stacked arrangement draws with arialFont1, which this block does
                            // not reassign, so it uses the size last chosen elsewhere.
                            g3.DrawString(text, arialFont1, brush, rect2);

                            Graphics g4 = Graphics.FromImage(bitmap4);
                            g4.DrawString(text, arialFont1, brush, rect2);

                        }

                        // shape is called with panel number 1 for the front panel and 2 for the
                        // back panel.
                        Bitmap shaped1 = this.shape(bitmap3, 1);

                        Bitmap shaped2 = this.shape(bitmap4, 2);
                        if (Property.pro.radioButton3.Checked)
                        {
                            // Side by side: the front panel goes on the right, offset by the back
                            // panel's width.
                            e.Graphics.DrawImage(shaped1, bitmap4.Width + xTranslation, yTranslation, shaped1.Width, shaped1.Height);
                        }
                        else
                        {
                            // Stacked: the front panel goes below the back panel, offset by its
                            // height.
                            e.Graphics.DrawImage(shaped1, xTranslation, bitmap4.Height + yTranslation, shaped1.Width, shaped1.Height);
                        }
                        if (Property.pro.radioButton3.Checked)
                        {
                            e.Graphics.DrawImage(shaped2, xTranslation, yTranslation, shaped2.Width, shaped2.Height);
                        }
                        else
                        {
                            // Only the stacked back panel is turned 180°; side by side, it stays
                            // upright.
                            shaped2.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped2, xTranslation, yTranslation, shaped2.Width, shaped2.Height);
                        }


                        shaped1.Dispose();
                        shaped2.Dispose();
                        bitmap1.Dispose();
                        bitmap2.Dispose();
                        bitmap3.Dispose();
                        bitmap4.Dispose();
                        brush.Dispose();

                    }
                    #endregion

                    #region TENT CARDS A6
                    if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled == true && MainForm.mainfrm.toolStripButton67.Enabled == true)
                    {
                        LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Child1.child.Width, Child1.child.Height), Color.Black, Color.Red, LinearGradientMode.Horizontal);

                        // All four tent panels are captured at the front panel's size.
                        Bitmap bitmap1 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        Bitmap bitmap2 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        Bitmap bitmap3 = new Bitmap(Child1.child.Width, Child1.child.Height);
                        Bitmap bitmap4 = new Bitmap(Child1.child.Width, Child1.child.Height);

                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child1.child.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child1.child.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount.Add(imageuc.barsource);

                                            // Once-through guard on the cursor row.
                                            while (row < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;

                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }
                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                                    }
                                }

                            }
                            if (datasetcount.Count == 0)
                                Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                            // Advances the panel-1 cursor.
                            row++;
                        }
                        else
                        {
                            Child1.child.DrawToBitmap(bitmap1, new Rectangle(0, 0, bitmap1.Width, bitmap1.Height));
                        }

                        // Panel 2, using the cursor row1 and the list datasetcount1.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child2.child2.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child2.child2.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount1.Add(imageuc.barsource);

                                            // Once-through guard on cursor row1.
                                            while (row1 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);

                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        // In this panel, a barcode whose rows have run out
                                                        // also has its text cleared.
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {
                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row1 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row1]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row1 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                        }
                                    }

                                    else
                                    {
                                        Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                                    }
                                }
                            }
                            if (datasetcount1.Count == 0)
                            {
                                Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                            }
                            // Advances the panel-2 cursor.
                            row1++;
                        }
                        else
                        {
                            Child2.child2.DrawToBitmap(bitmap2, new Rectangle(0, 0, bitmap2.Width, bitmap2.Height));
                        }


                        // Panel 3, using the cursor row2 and the list datasetcount2.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child3.child3.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child3.child3.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount2.Add(imageuc.barsource);

                                            // Once-through guard on cursor row2.
                                            while (row2 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row2 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row2]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null;
                                                            imageuc.Hide();

                                                            Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row2 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {

                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row2 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();

                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row2]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row2 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                                        }
                                    }
                                    else
                                    {
                                        Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                                    }

                                }
                            }
                            if (datasetcount2.Count == 0)
                                Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                            // Advances the panel-3 cursor.
                            row2++;
                        }
                        else
                        {
                            Child3.child3.DrawToBitmap(bitmap3, new Rectangle(0, 0, bitmap3.Width, bitmap3.Height));
                        }

                        // Panel 4, using the cursor row3 and the list datasetcount3.
                        identifycontrol.Clear();
                        foreach (UserControl2 uc2 in Child4.child4.Controls)
                            identifycontrol.Add(uc2.Name);

                        if (identifycontrol.Contains("barcode") || identifycontrol.Contains("TextLabel"))
                        {
                            foreach (UserControl2 imageuc in Child4.child4.Controls)
                            {
                                if (imageuc.Name == "TextLabel" || imageuc.Name == "barcode")
                                {
                                    if (imageuc.barsource == "DataSet")
                                    {
                                        string path = Application.StartupPath + @"\dataset\" + imageuc.bardataset;

                                        if (File.Exists(path))
                                        {

                                            int strlen = 1;
                                            datasetcount3.Add(imageuc.barsource);

                                            // Once-through guard on cursor row3.
                                            while (row3 < PrintEngine.Count)
                                            {
                                                if (imageuc.Name == "barcode")
                                                {
                                                    if (row3 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();
                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row3]["Data Set Value"]);

                                                        double RATIO = 3.779527559055118;
                                                        int barcodewidth = Convert.ToInt32(imageuc.barsize.Width * RATIO);
                                                        int barcodeheight = Convert.ToInt32(imageuc.barsize.Height * RATIO);
                                                        barcode.Alignment = AlignmentPositions.CENTER;
                                                        barcode.LabelFont = imageuc.duptxtfont;
                                                        switch (imageuc.baralign.Trim().ToLower())
                                                        {
                                                            case "left":
                                                                barcode.Alignment = AlignmentPositions.LEFT; break;
                                                            case "right":
                                                                barcode.Alignment = AlignmentPositions.RIGHT; break;
                                                            default:
                                                                barcode.Alignment = AlignmentPositions.CENTER; break;
                                                        }
                                                        BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;

                                                        switch (imageuc.barencode.ToString().Trim())
                                                        {
                                                            case "UPC-A":
                                                                type = BarcodeLib.TYPE.UPCA;
                                                                break;
                                                            case "UPC-E":
                                                                type = BarcodeLib.TYPE.UPCE;
                                                                break;
                                                            case "UPC 2 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                                                                break;
                                                            case "UPC 5 Digit Ext.":
                                                                type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                                                                break;
                                                            case "EAN-13":
                                                                type = BarcodeLib.TYPE.EAN13;
                                                                break;
                                                            case "JAN-13":
                                                                type = BarcodeLib.TYPE.JAN13;
                                                                break;
                                                            case "EAN-8":
                                                                type = BarcodeLib.TYPE.EAN8;
                                                                break;
                                                            case "ITF-14":
                                                                type = BarcodeLib.TYPE.ITF14;
                                                                break;
                                                            case "Codabar":
                                                                type = BarcodeLib.TYPE.Codabar;
                                                                break;
                                                            case "PostNet":
                                                                type = BarcodeLib.TYPE.PostNet;
                                                                break;
                                                            case "Bookland/ISBN":
                                                                type = BarcodeLib.TYPE.BOOKLAND;
                                                                break;
                                                            case "Code 11":
                                                                type = BarcodeLib.TYPE.CODE11;
                                                                break;
                                                            case "Code 39":
                                                                type = BarcodeLib.TYPE.CODE39;
                                                                break;
                                                            case "Code 39 Extended":
                                                                type = BarcodeLib.TYPE.CODE39Extended;
                                                                break;
                                                            case "Code 93":
                                                                type = BarcodeLib.TYPE.CODE93;
                                                                break;
                                                            case "LOGMARS":
                                                                type = BarcodeLib.TYPE.LOGMARS;
                                                                break;
                                                            case "MSI":
                                                                type = BarcodeLib.TYPE.MSI_Mod10;
                                                                break;
                                                            case "Interleaved 2 of 5":
                                                                type = BarcodeLib.TYPE.Interleaved2of5;
                                                                break;
                                                            case "Standard 2 of 5":
                                                                type = BarcodeLib.TYPE.Standard2of5;
                                                                break;
                                                            case "Code 128":
                                                                type = BarcodeLib.TYPE.CODE128;
                                                                break;
                                                            case "Code 128-A":
                                                                type = BarcodeLib.TYPE.CODE128A;
                                                                break;
                                                            case "Code 128-B":
                                                                type = BarcodeLib.TYPE.CODE128B;
                                                                break;
                                                            case "Code 128-C":
                                                                type = BarcodeLib.TYPE.CODE128C;
                                                                break;
                                                            case "Telepen":
                                                                type = BarcodeLib.TYPE.TELEPEN;
                                                                break;
                                                            case "FIM":
                                                                type = BarcodeLib.TYPE.FIM;
                                                                break;
                                                            default:
                                                                MessageBox.Show("Please specify the encoding type.");
                                                                break;
                                                        }
                                                        try
                                                        {
                                                            if (type != BarcodeLib.TYPE.UNSPECIFIED)
                                                            {
                                                                barcode.IncludeLabel = TestApp.test.chkGenerateLabel.Checked;
                                                                barcode.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), imageuc.barrotate, true);

                                                                switch (imageuc.barlblloc.ToString().Trim().ToUpper())
                                                                {
                                                                    case "BOTTOMLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMLEFT;
                                                                        break;
                                                                    case "BOTTOMRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMRIGHT;
                                                                        break;
                                                                    case "TOPCENTER":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPCENTER;
                                                                        break;
                                                                    case "TOPLEFT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPLEFT;
                                                                        break;
                                                                    case "TOPRIGHT":
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.TOPRIGHT;
                                                                        break;
                                                                    default:
                                                                        barcode.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                                                                        break;
                                                                }
                                                                if (imageuc.barchk)
                                                                {
                                                                    Bitmap masked = (Bitmap)barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                    masked.MakeTransparent(masked.GetPixel(0, 0));
                                                                    imageuc.BackgroundImage = masked;
                                                                }

                                                                else
                                                                {
                                                                    imageuc.BackgroundImage = barcode.Encode(type, datasetValue.Trim(), imageuc.color1, imageuc.color2, barcodewidth, barcodeheight);
                                                                }

                                                            }
                                                            imageuc.Width = imageuc.Width;
                                                            imageuc.Height = imageuc.Height;

                                                        }
                                                        catch (Exception barcodeexceptions)
                                                        {
                                                            // A failed rotation parse or encode hides this
                                                            // barcode and leaves only the while loop.
                                                            imageuc.img = null; imageuc.Hide();

                                                            Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));

                                                            break;
                                                        }

                                                        imageuc.img = imageuc.BackgroundImage;

                                                        imageuc.Invalidate();
                                                    }
                                                    // Hidden at the first card past the last row.
                                                    if (row3 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.img = null; imageuc.Hide();
                                                    }
                                                }
                                                else
                                                {

                                                    Graphics g = imageuc.CreateGraphics();
                                                    if (row3 < imageuc.bardata.Rows.Count)
                                                    {
                                                        dataset ds = new dataset();

                                                        ds.openfilename(imageuc.bardataset);
                                                        imageuc._bardata = dataset.datasetfrm.dataTable1;
                                                        ds.Dispose();

                                                        string datasetValue = Convert.ToString(imageuc.bardata.Rows[row3]["Data Set Value"]);

                                                        if (imageuc.txtautochk == true || imageuc.shadowcheck == true)
                                                        {
                                                            string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + @"\dataset\" + imageuc.bardataset);

                                                            foreach (string str in lines)
                                                            {

                                                                if (strlen < str.Length)
                                                                {
                                                                    float xlength = g.MeasureString(str, imageuc.tfont).Width;
                                                                    float ylength = g.MeasureString(str, imageuc.tfont).Height;

                                                                    strlen = str.Length;

                                                                    imageuc.Size = TextLabel.txtlbl.setsize1(xlength, ylength, Convert.ToInt32(ylength));
                                                                }
                                                            }
                                                        }

                                                        imageuc.text = datasetValue;
                                                        imageuc.Invalidate();
                                                    }
                                                    else
                                                    {
                                                        imageuc.text = "";
                                                        imageuc.Invalidate();
                                                    }
                                                    if (row3 == imageuc.bardata.Rows.Count)
                                                    {
                                                        imageuc.Hide();
                                                    }

                                                }
                                                Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                                                break;

                                            }
                                        }
                                        else
                                        {
                                            Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                                        }
                                    }
                                    else
                                    {
                                        Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                                    }

                                }
                            }
                            if (datasetcount3.Count == 0)
                                Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));

                            // Advances the panel-4 cursor.
                            row3++;
                        }
                        else
                        {
                            Child4.child4.DrawToBitmap(bitmap4, new Rectangle(0, 0, bitmap4.Width, bitmap4.Height));
                        }

                        // Each panel is shrunk to half width and half height, so the 2 × 2 grid
                        // fills one slot. 400 × 560 panels become 200 × 280.
                        Size size1 = new Size();
                        size1.Height = Convert.ToInt32(size.Height / 2);
                        size1.Width = Convert.ToInt32(size.Width / 2);

                        Bitmap bitmap5 = new Bitmap(bitmap1, size1);
                        Bitmap bitmap6 = new Bitmap(bitmap2, size1);
                        Bitmap bitmap7 = new Bitmap(bitmap3, size1);
                        Bitmap bitmap8 = new Bitmap(bitmap4, size1);

                        // Quarter-size panels up to 200 pixels wide get a 4-point watermark.
                        if (bitmap5.Width <= 200)
                            arialFont3 = new Font("Arial Black", 4, System.Drawing.FontStyle.Bold);
                        else
                            arialFont3 = new Font("Arial Black", 11, System.Drawing.FontStyle.Bold);
                        // The offsets are halved horizontally and quartered vertically for the
                        // smaller panels, e.g. 50 and 260 become 25 and 65. The rectangle keeps
                        // the full panel size.
                        Rectangle rect1 = new Rectangle(xaxis / 2, yaxis / 4, Child1.child.Width, Child1.child.Height);
                        Graphics g5 = Graphics.FromImage(bitmap5);
                        Graphics g7 = Graphics.FromImage(bitmap7);
                        g5.DrawString(text, arialFont3, brush, rect1);
                        g7.DrawString(text, arialFont3, brush, rect1);

                        Graphics g6 = Graphics.FromImage(bitmap6);
                        Graphics g8 = Graphics.FromImage(bitmap8);
                        g6.DrawString(text, arialFont3, brush, rect1);
                        g8.DrawString(text, arialFont3, brush, rect1);

                        // Each panel is passed to shape with its own panel number.
                        Bitmap shaped1 = this.shape(bitmap5, 1);
                        Bitmap shaped3 = this.shape(bitmap7, 3);
                        Bitmap shaped2 = this.shape(bitmap6, 2);

                        Bitmap shaped4 = this.shape(bitmap8, 4);

                        // The same arrangement as the other tent layout: the front at bottom
                        // right, with panels 4, 2 and 3 turned 180° at top right, bottom left and
                        // top left.
                        if (Property.pro.radioButton1.Checked)
                        {
                            e.Graphics.DrawImage(shaped1, bitmap8.Width + xTranslation, bitmap6.Height + yTranslation, shaped1.Width, shaped1.Height);
                            shaped4.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped4, bitmap7.Width + xTranslation, yTranslation, shaped4.Width, shaped4.Height);
                            shaped2.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped2, xTranslation, bitmap7.Height + yTranslation, shaped2.Width, shaped2.Height);
                            shaped3.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped3, xTranslation, yTranslation, shaped3.Width, shaped3.Height);
                        }

                        else
                        {
                            // Other arrangement: panel 4 upright at bottom left, panel 2 turned at
                            // top right, panel 3 turned at top left.
                            e.Graphics.DrawImage(shaped1, bitmap8.Width + xTranslation, bitmap6.Height + yTranslation, shaped1.Width, shaped1.Height);
                            shaped2.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped4, xTranslation, bitmap7.Height + yTranslation, shaped4.Width, shaped4.Height);
                            e.Graphics.DrawImage(shaped2, xTranslation + bitmap7.Width, yTranslation, shaped2.Width, shaped2.Height);
                            shaped3.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            e.Graphics.DrawImage(shaped3, xTranslation, yTranslation, shaped3.Width, shaped3.Height);
                        
                        }

                        shaped1.Dispose();
                        shaped2.Dispose();
                        shaped3.Dispose();
                        shaped4.Dispose();

                        bitmap1.Dispose();
                        bitmap2.Dispose();
                        bitmap3.Dispose();
                        bitmap4.Dispose();
                        bitmap5.Dispose();
                        bitmap6.Dispose();
                        bitmap7.Dispose();
                        bitmap8.Dispose();
                        brush.Dispose();
                        g5.Dispose();
                        g6.Dispose();
                        g7.Dispose();
                        g8.Dispose();

                    }
                    #endregion
                    }

                    // count is one past the last card index of this page; the bar's Maximum must
                    // allow it.
                    progressBar1.Value = count;
                    progressBar1.PerformStep();
                    // The next call prints the next page until PagesCount is reached.
                    currentPage++;
                    if (currentPage >= PrintEngine.PagesCount)
                    {
                        e.HasMorePages = false;
                        return;
                    }
                    else
                        e.HasMorePages = true;
                }
                #endregion
            }
        }
    }
}
