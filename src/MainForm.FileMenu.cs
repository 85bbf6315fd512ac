/*
 * Handles the main form's file menu. It saves the four-page card design to a binary file, picks
 * background images for the pages on show and starts a new document, and it routes save-as-image,
 * PDF, print, undo, redo and exit to other methods of the form. Saving runs from saveformfile or
 * the quick-save handler into SerializeData, which reads state from the static page instances
 * Child1.child through Child4.child4 and from the toolbar buttons toolStripButton64 to 67, whose
 * Enabled flags encode how many pages the card has. The path of the last save is kept in
 * savefile2, so a non-empty value lets a later Save skip the dialog, and closedoc clears it. The
 * image handlers load a file and hand it to every page currently placed in panel1 through the
 * delegates delPassData1 and sendshape.
 */
namespace ZalviLin
{
    /// <summary>
    /// Class for Main Form
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region SAVEDOC

        //SAVING AS ELTETIX BIRTHDAY CARD DESIGNER (*.bdd)
        public bool saveformfile()
        {
            // Clears any name left from an earlier dialog so it opens empty; the filter limits the
            // choice to the *.bdd type.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "ELTETIX Birthday Card Designer(*.bdd)|*.bdd";
            // Any result other than Cancel counts as a choice; the path is stored in savefile2
            // before the write, so a later quick save reuses it whatever the write returns.
            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                savefile2 = saveFileDialog1.FileName;
                // The title shows only the file name: LastIndexOf finds the last backslash, so
                // "C:\cards\party.bdd" gives k = 8 and s = "party.bdd"; with no backslash k is -1
                // and Substring(0) keeps the whole string.
                int k = savefile2.LastIndexOf('\\');
                System.String s = savefile2.Substring(k + 1);
                // The title is changed before SerializeData runs, so it already names the new file
                // if the write then returns false.
                this.Text = "ELTETIX Birthday Card Designer Software (" + s + ")";
                // SerializeData shows its own error box on failure, so this path returns false
                // without a second message.
                if (!SerializeData(savefile2))
                {
                    return false;
                }
                // Shown only after a write that returned true, after which the method returns
                // true; Cancel returns false with no message at all.
                System.Windows.Forms.MessageBox.Show(this, "File saved sucessfully.", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the design to filename as eight BinaryFormatter objects in a fixed order: four
        /// Template lists of element records for pages 1 to 4, then four Template1 settings records
        /// for pages 1 to 4. Any code reading the file back must deserialize the same count in the
        /// same order. It returns true and clears dirty and tempflag only when all eight are
        /// written; an exception inside the try block is shown in a message box and gives false.
        /// The reordering loops and page clearing before the try are outside that handler, so their
        /// exceptions reach the caller.
        /// </summary>
        private bool SerializeData(System.String filename)
        {
                PickBox.picbox.Remove();

                Template elements1 = new Template();
                Template elements2 = new Template();
                Template elements3 = new Template();
                Template elements4 = new Template();
                // The page count stored in every element record; it stays 1 unless one of the
                // button patterns below matches.
                int count = 1;
                // Each loop casts every child to UserControl2, so every control on a page must be
                // of that type. BringToFront on each element not named "UserControl" moves it in
                // the page's z-order, which also changes its index in Controls and so the order in
                // which the collecting loops below see the elements.
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child1.child.Controls)
                {
                    if (switchContr.Name != "UserControl")
                    {
                        switchContr.BringToFront();
                    }
                }
                // The same reordering is done for page 2, then for pages 3 and 4.
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child2.child2.Controls)
                {
                    if (switchContr.Name != "UserControl")
                    {
                        switchContr.BringToFront();
                    }
                }
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child3.child3.Controls)
                {
                    if (switchContr.Name != "UserControl")
                    {
                        switchContr.BringToFront();
                    }
                }
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child4.child4.Controls)
                {
                    if (switchContr.Name != "UserControl")
                    {
                        switchContr.BringToFront();
                    }
                }

                // The Enabled flags of the four page buttons give the page count: only 64 gives 1,
                // 64 and 65 give 2, all four give 4. Pages past the count are emptied here, so
                // saving also removes their elements from the open document, not only from the
                // file. Any other pattern, such as 64 to 66 enabled with 67 disabled, keeps count
                // at 1 and clears nothing.
                if (toolStripButton64.Enabled == true && toolStripButton65.Enabled == false && toolStripButton66.Enabled == false && toolStripButton67.Enabled == false)
                {
                    count = 1;
                    Child2.child2.Controls.Clear();
                    Child3.child3.Controls.Clear();
                    Child4.child4.Controls.Clear();
                }
                // Two-page case: pages 3 and 4 are emptied.
                if (toolStripButton64.Enabled == true && toolStripButton65.Enabled == true && toolStripButton66.Enabled == false && toolStripButton67.Enabled == false)
                {

                    count = 2;
                    Child3.child3.Controls.Clear();
                    Child4.child4.Controls.Clear();
                }
                // Four-page case: no page is cleared.
                if (toolStripButton64.Enabled == true && toolStripButton65.Enabled == true && toolStripButton66.Enabled == true && toolStripButton67.Enabled == true)
                {
                    count = 4;
                }

                // Snapshots each element of page 1, skipping any named "UserControl2", into a
                // Classinputstore record that also carries the page count. The argument list is
                // positional, so a property added or moved must take the same place here, in the
                // three loops below and in the Classinputstore constructor.
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child1.child.Controls)
                {
                    if (switchContr.Name != "UserControl2")
                    {
                        elements1.Add1(new Classinputstore(switchContr.BackgroundImage, switchContr.Name, switchContr.BackColor, switchContr.Wordtext, switchContr.Width, switchContr.Height, switchContr.Location, switchContr.Font, switchContr._wingfonttext, switchContr._wingfontname, switchContr.Color, switchContr.Borderwidth, switchContr.Dashstyle, switchContr.color1, switchContr.color2, switchContr.transparency, switchContr.rotate, switchContr.hatchstyle, switchContr.Hatch, switchContr.gradientrotate, switchContr.forcolor1, switchContr.forcolor2, switchContr.backcolor1, switchContr.backcolor2, switchContr.forangle, switchContr.backangle, switchContr.RotationAngle1, switchContr.Text1, switchContr.textfont, switchContr.Bordercolor1, switchContr.Borderwidth1, switchContr.Borderstyle1, count, switchContr.Forcolorstyle, switchContr.Backcolorstyle, switchContr.Bordercheck, switchContr.Control, switchContr.imgpath, switchContr.image, switchContr.ID, switchContr.Brightness, switchContr.Gamma, switchContr.Contrast, switchContr.Hue, switchContr.gray, switchContr.invert, switchContr.flipvertical, switchContr.fliphorizontal, switchContr.Picturebordercheck, switchContr.baralign, switchContr.barlblloc, switchContr.barsource, switchContr.bardataset, switchContr.barencode, switchContr.barrotate, switchContr.enable, switchContr.startcap, switchContr.endcap, switchContr.linedirection, switchContr.linepoint1, switchContr.linepoint2, switchContr.linecolor, switchContr.bardata, switchContr.barcount, switchContr.shadowcheck, switchContr.shdwangle1, switchContr.shdwangle2, switchContr.shdwcolr, switchContr.TextOrientation, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.arcstartangle, switchContr.arcsweepangle, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.txtshrink, switchContr.dupshdw1, switchContr.dupshdw2, switchContr.barchk, switchContr.pencilshape, switchContr.duptxtfont));
                    }
                }

                // Page 2 gets the same record per element; a page emptied above yields an empty
                // list, which is still written so the file always holds four lists.
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child2.child2.Controls)
                {
                    if (switchContr.Name != "UserControl2")
                    {
                        elements2.Add1(new Classinputstore(switchContr.BackgroundImage, switchContr.Name, switchContr.BackColor, switchContr.Wordtext, switchContr.Width, switchContr.Height, switchContr.Location, switchContr.Font, switchContr._wingfonttext, switchContr._wingfontname, switchContr.Color, switchContr.Borderwidth, switchContr.Dashstyle, switchContr.color1, switchContr.color2, switchContr.transparency, switchContr.rotate, switchContr.hatchstyle, switchContr.Hatch, switchContr.gradientrotate, switchContr.forcolor1, switchContr.forcolor2, switchContr.backcolor1, switchContr.backcolor2, switchContr.forangle, switchContr.backangle, switchContr.RotationAngle1, switchContr.Text1, switchContr.textfont, switchContr.Bordercolor1, switchContr.Borderwidth1, switchContr.Borderstyle1, count, switchContr.Forcolorstyle, switchContr.Backcolorstyle, switchContr.Bordercheck, switchContr.Control, switchContr.imgpath, switchContr.image, switchContr.ID, switchContr.Brightness, switchContr.Gamma, switchContr.Contrast, switchContr.Hue, switchContr.gray, switchContr.invert, switchContr.flipvertical, switchContr.fliphorizontal, switchContr.Picturebordercheck, switchContr.baralign, switchContr.barlblloc, switchContr.barsource, switchContr.bardataset, switchContr.barencode, switchContr.barrotate, switchContr.enable, switchContr.startcap, switchContr.endcap, switchContr.linedirection, switchContr.linepoint1, switchContr.linepoint2, switchContr.linecolor, switchContr.bardata, switchContr.barcount, switchContr.shadowcheck, switchContr.shdwangle1, switchContr.shdwangle2, switchContr.shdwcolr, switchContr.TextOrientation, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.arcstartangle, switchContr.arcsweepangle, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.txtshrink, switchContr.dupshdw1, switchContr.dupshdw2, switchContr.barchk, switchContr.pencilshape, switchContr.duptxtfont));
                    }
                }
                // Pages 3 and 4 are collected the same way, each into its own list.
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child3.child3.Controls)
                {
                    if (switchContr.Name != "UserControl2")
                    {
                        elements3.Add1(new Classinputstore(switchContr.BackgroundImage, switchContr.Name, switchContr.BackColor, switchContr.Wordtext, switchContr.Width, switchContr.Height, switchContr.Location, switchContr.Font, switchContr._wingfonttext, switchContr._wingfontname, switchContr.Color, switchContr.Borderwidth, switchContr.Dashstyle, switchContr.color1, switchContr.color2, switchContr.transparency, switchContr.rotate, switchContr.hatchstyle, switchContr.Hatch, switchContr.gradientrotate, switchContr.forcolor1, switchContr.forcolor2, switchContr.backcolor1, switchContr.backcolor2, switchContr.forangle, switchContr.backangle, switchContr.RotationAngle1, switchContr.Text1, switchContr.textfont, switchContr.Bordercolor1, switchContr.Borderwidth1, switchContr.Borderstyle1, count, switchContr.Forcolorstyle, switchContr.Backcolorstyle, switchContr.Bordercheck, switchContr.Control, switchContr.imgpath, switchContr.image, switchContr.ID, switchContr.Brightness, switchContr.Gamma, switchContr.Contrast, switchContr.Hue, switchContr.gray, switchContr.invert, switchContr.flipvertical, switchContr.fliphorizontal, switchContr.Picturebordercheck, switchContr.baralign, switchContr.barlblloc, switchContr.barsource, switchContr.bardataset, switchContr.barencode, switchContr.barrotate, switchContr.enable, switchContr.startcap, switchContr.endcap, switchContr.linedirection, switchContr.linepoint1, switchContr.linepoint2, switchContr.linecolor, switchContr.bardata, switchContr.barcount, switchContr.shadowcheck, switchContr.shdwangle1, switchContr.shdwangle2, switchContr.shdwcolr, switchContr.TextOrientation, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.arcstartangle, switchContr.arcsweepangle, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.txtshrink, switchContr.dupshdw1, switchContr.dupshdw2, switchContr.barchk, switchContr.pencilshape, switchContr.duptxtfont));
                    }
                }
                foreach (ZalviLin.Controls.UserControl2 switchContr in Child4.child4.Controls)
                {
                    if (switchContr.Name != "UserControl2")
                    {
                        elements4.Add1(new Classinputstore(switchContr.BackgroundImage, switchContr.Name, switchContr.BackColor, switchContr.Wordtext, switchContr.Width, switchContr.Height, switchContr.Location, switchContr.Font, switchContr._wingfonttext, switchContr._wingfontname, switchContr.Color, switchContr.Borderwidth, switchContr.Dashstyle, switchContr.color1, switchContr.color2, switchContr.transparency, switchContr.rotate, switchContr.hatchstyle, switchContr.Hatch, switchContr.gradientrotate, switchContr.forcolor1, switchContr.forcolor2, switchContr.backcolor1, switchContr.backcolor2, switchContr.forangle, switchContr.backangle, switchContr.RotationAngle1, switchContr.Text1, switchContr.textfont, switchContr.Bordercolor1, switchContr.Borderwidth1, switchContr.Borderstyle1, count, switchContr.Forcolorstyle, switchContr.Backcolorstyle, switchContr.Bordercheck, switchContr.Control, switchContr.imgpath, switchContr.image, switchContr.ID, switchContr.Brightness, switchContr.Gamma, switchContr.Contrast, switchContr.Hue, switchContr.gray, switchContr.invert, switchContr.flipvertical, switchContr.fliphorizontal, switchContr.Picturebordercheck, switchContr.baralign, switchContr.barlblloc, switchContr.barsource, switchContr.bardataset, switchContr.barencode, switchContr.barrotate, switchContr.enable, switchContr.startcap, switchContr.endcap, switchContr.linedirection, switchContr.linepoint1, switchContr.linepoint2, switchContr.linecolor, switchContr.bardata, switchContr.barcount, switchContr.shadowcheck, switchContr.shdwangle1, switchContr.shdwangle2, switchContr.shdwcolr, switchContr.TextOrientation, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.arcstartangle, switchContr.arcsweepangle, switchContr.toolbordercheck, switchContr.stringalign, switchContr.txtautochk, switchContr.txtshrink, switchContr.dupshdw1, switchContr.dupshdw2, switchContr.barchk, switchContr.pencilshape, switchContr.duptxtfont));
                    }
                }

                {
                    // Declared outside the try so the finally block can close the stream whether
                    // serialization succeeds or throws.
                    System.IO.FileStream fs = null;
                    try
                    {
                        // FileMode.Create overwrites an existing file from the start, so a write
                        // that throws part way leaves only what was written before the error.
                        fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // The element lists go first, page 1 to page 4; the settings records below
                        // follow them in the same stream.
                        formatter.Serialize(fs, elements1);
                        formatter.Serialize(fs, elements2);
                        formatter.Serialize(fs, elements3);
                        formatter.Serialize(fs, elements4);
                        // The zoom text is read as the number before its last '%': "150%" gives
                        // 150. Text without a '%' makes LastIndexOf return -1, Remove throws, and
                        // the catch below reports it and returns false. Only page 1's zoom is
                        // read, and that value goes into all four settings records.
                        int currentsize = System.Convert.ToInt32(Child1.child.currentzoom.Remove(Child1.child.currentzoom.LastIndexOf('%')));
                        // A fixed value passed as the second argument of every page's settings
                        // record.
                        System.Drawing.Point maxsize = new System.Drawing.Point(357, 80);
                        // The same page-count rule as count above, evaluated again. Pages beyond
                        // the count get their background reset to plain white with ctype "Solid
                        // Color" in the open document before their settings are saved.
                        int count1 = 1;
                        if (toolStripButton64.Enabled == true && toolStripButton65.Enabled == false && toolStripButton66.Enabled == false && toolStripButton67.Enabled == false)
                        {
                            count1 = 1;
                            Child2.child2.clr = System.Drawing.Color.White;
                            Child2.child2.clrg = System.Drawing.Color.White;
                            Child2.child2.ctype = "Solid Color";
                            Child3.child3.clr = System.Drawing.Color.White;
                            Child3.child3.clrg = System.Drawing.Color.White;
                            Child3.child3.ctype = "Solid Color";
                            Child4.child4.clr = System.Drawing.Color.White;
                            Child4.child4.clrg = System.Drawing.Color.White;
                            Child4.child4.ctype = "Solid Color";
                        }
                        // These checks read the buttons through mainfrm rather than this. The
                        // two-page pattern resets the backgrounds of pages 3 and 4.
                        if (mainfrm.toolStripButton64.Enabled == true && mainfrm.toolStripButton65.Enabled == true && mainfrm.toolStripButton66.Enabled == false && mainfrm.toolStripButton67.Enabled == false)
                        {
                            count1 = 2;

                            Child3.child3.clr = System.Drawing.Color.White;
                            Child3.child3.clrg = System.Drawing.Color.White;
                            Child3.child3.ctype = "Solid Color";
                            Child4.child4.clr = System.Drawing.Color.White;
                            Child4.child4.clrg = System.Drawing.Color.White;
                            Child4.child4.ctype = "Solid Color";
                        }
                        // With all four buttons enabled, no background is reset.
                        if (mainfrm.toolStripButton64.Enabled == true && mainfrm.toolStripButton65.Enabled == true && mainfrm.toolStripButton66.Enabled == true && mainfrm.toolStripButton67.Enabled == true)
                        {
                            count1 = 4;
                        }

                        {
                            // One settings record per page, each wrapped in its own Template1
                            // through Add2. Grid view and grid type come from per-page fields on
                            // mainfrm (gridview, gridview2 and so on), while the checkBox1 and
                            // checkBox2 states are shared and repeated in all four records. The
                            // argument order must match the input constructor.
                            Template1 settings1 = new Template1();
                            settings1.Add2(new input(Child1.child.sze, maxsize, Child1.child.clr, Child1.child.clrg, Child1.child.style, Child1.child.dskimg, Child1.child.gtshpe, Child1.child.ctype, Child1.child.anstyle, Child1.child.imgfiller, count1, Child1.child.chldbrdrclr, Child1.child.chldbrdrwd, Child1.child.chlddash, Child1.child.ft, currentsize, Child1.child.stddisc1, Child1.child.stddisc2, Child1.child.mindisc1, Child1.child.mindisc2, mainfrm.gridview, mainfrm.gridtype, Child1.child.brightness, Child1.child.contrast, Child1.child.gamma, Child1.child.hue, Child1.child.dummyimage, Child1.child.gridcolor, Child1.child.watermrkclr, Child1.child.watermarkfont, Child1.child.watermarktext, Child1.child.watermarkposition, Child1.child.watermarkopacity, Child1.child.CurrentColour, Child1.child.ShapeNum, Child1.child.pencilshapecount, Child1.child.ht, Child1.child.wd, Child1.child.borderflag, Child1.child.imgtext, mainfrm.checkBox1.Checked, mainfrm.checkBox2.Checked, Child1.child.eraserwidth, Child1.child.gridsize));
                            formatter.Serialize(fs, settings1);
                        }

                        {
                            // Page 2's record takes its grid state from gridview2 and gridtype2.
                            Template1 settings2 = new Template1();
                            settings2.Add2(new input(Child2.child2.sze, maxsize, Child2.child2.clr, Child2.child2.clrg, Child2.child2.style, Child2.child2.dskimg, Child2.child2.gtshpe, Child2.child2.ctype, Child2.child2.anstyle, Child2.child2.imgfiller, count1, Child2.child2.chldbrdrclr, Child2.child2.chldbrdrwd, Child2.child2.chlddash, Child2.child2.ft, currentsize, Child2.child2.stddisc1, Child2.child2.stddisc2, Child2.child2.mindisc1, Child2.child2.mindisc2, mainfrm.gridview2, mainfrm.gridtype2, Child2.child2.brightness, Child2.child2.contrast, Child2.child2.gamma, Child2.child2.hue, Child2.child2.dummyimage, Child2.child2.gridcolor, Child2.child2.watermrkclr, Child2.child2.watermarkfont, Child2.child2.watermarktext, Child2.child2.watermarkposition, Child2.child2.watermarkopacity, Child2.child2.CurrentColour, Child2.child2.ShapeNum, Child2.child2.pencilshapecount, Child2.child2.ht, Child2.child2.wd, Child2.child2.borderflag, Child2.child2.imgtext, mainfrm.checkBox1.Checked, mainfrm.checkBox2.Checked, Child2.child2.eraserwidth, Child2.child2.gridsize));
                            formatter.Serialize(fs, settings2);
                        }

                        {
                            // Page 3's record takes its grid state from gridview3 and gridtype3.
                            Template1 settings3 = new Template1();
                            settings3.Add2(new input(Child3.child3.sze, maxsize, Child3.child3.clr, Child3.child3.clrg, Child3.child3.style, Child3.child3.dskimg, Child3.child3.gtshpe, Child3.child3.ctype, Child3.child3.anstyle, Child3.child3.imgfiller, count1, Child3.child3.chldbrdrclr, Child3.child3.chldbrdrwd, Child3.child3.chlddash, Child3.child3.ft, currentsize, Child3.child3.stddisc1, Child3.child3.stddisc2, Child3.child3.mindisc1, Child3.child3.mindisc2, mainfrm.gridview3, mainfrm.gridtype3, Child3.child3.brightness, Child3.child3.contrast, Child3.child3.gamma, Child3.child3.hue, Child3.child3.dummyimage, Child3.child3.gridcolor, Child3.child3.watermrkclr, Child3.child3.watermarkfont, Child3.child3.watermarktext, Child3.child3.watermarkposition, Child3.child3.watermarkopacity, Child3.child3.CurrentColour, Child3.child3.ShapeNum, Child3.child3.pencilshapecount, Child3.child3.ht, Child3.child3.wd, Child3.child3.borderflag, Child3.child3.imgtext, mainfrm.checkBox1.Checked, mainfrm.checkBox2.Checked, Child3.child3.eraserwidth, Child3.child3.gridsize));
                            formatter.Serialize(fs, settings3);
                        }

                        {
                            // Page 4's record is the last object in the file.
                            Template1 settings4 = new Template1();
                            settings4.Add2(new input(Child4.child4.sze, maxsize, Child4.child4.clr, Child4.child4.clrg, Child4.child4.style, Child4.child4.dskimg, Child4.child4.gtshpe, Child4.child4.ctype, Child4.child4.anstyle, Child4.child4.imgfiller, count1, Child4.child4.chldbrdrclr, Child4.child4.chldbrdrwd, Child4.child4.chlddash, Child4.child4.ft, currentsize, Child4.child4.stddisc1, Child4.child4.stddisc2, Child4.child4.mindisc1, Child4.child4.mindisc2, mainfrm.gridview4, mainfrm.gridtype4, Child4.child4.brightness, Child4.child4.contrast, Child4.child4.gamma, Child4.child4.hue, Child4.child4.dummyimage, Child4.child4.gridcolor, Child4.child4.watermrkclr, Child4.child4.watermarkfont, Child4.child4.watermarktext, Child4.child4.watermarkposition, Child4.child4.watermarkopacity, Child4.child4.CurrentColour, Child4.child4.ShapeNum, Child4.child4.pencilshapecount, Child4.child4.ht, Child4.child4.wd, Child4.child4.borderflag, Child4.child4.imgtext, mainfrm.checkBox1.Checked, mainfrm.checkBox2.Checked, Child4.child4.eraserwidth, Child4.child4.gridsize));
                            formatter.Serialize(fs, settings4);
                        }

                        // The flush comes before the flags are reset, so dirty is cleared only
                        // after all eight objects have gone to the stream.
                        fs.Flush();
                        // Clearing dirty marks the design as saved; tempflag is cleared with it.
                        this.dirty = false;
                        this.tempflag = false;
                        return true;
                    }
                    catch (System.Exception exp)
                    {
                        // Any failure from the stream, the formatter or the zoom parsing ends here
                        // with the exception text shown; dirty keeps its value and false is
                        // returned.
                        System.Windows.Forms.MessageBox.Show(this, "Error in SerializeData. " + exp.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                    finally
                    {
                        // fs is still null when the FileStream constructor itself throws, as for a
                        // bad path or denied access.
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                }
            

        }

        #endregion

        #region EVENF

        /// <summary>
        /// PDF export is done by savepdf; a second menu item below calls it too.
        /// </summary>
        private void saveAsPdfToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
           savepdf();
        }

        //BACKGROUND IMAGE
        private void SelectImage_Click(System.Object sender, System.EventArgs e)
        {
            // Delegates to selectbackimage, which is public so it can be called from outside the
            // click handler.
            selectbackimage();
        }

        /// <summary>
        /// Lets the user pick an image and hands it to every page currently shown in panel1 through
        /// that page's getdesktopimg, then calls its gettoolshape with an empty status. Files of 4
        /// MiB or more are refused. Any exception while reading or passing the image is reported as
        /// "Invalid Image File.", and Cancel does nothing.
        /// </summary>
        public void selectbackimage()
        {
            openFileDialog1.FileName = "";
            // The first filter entry lists all accepted extensions together, and the ones after it
            // offer one type each.
            openFileDialog1.Filter = "Image Files(*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.ico;.*tiff;.*.tif)|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.ico;*.tiff;*.tif | PNG files (*.png)|*.png|JPG files (*.jpg)|*.jpg|JPEG files (*.jpeg)|*.jpeg|GIF files (*.gif)|*.gif|ICON(*.ico)|*.ico|BMP files(*.bmp)|*.bmp|TIFF files(*.tiff)|*.tiff|TIF files(*.tif)|*.tif";
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    // An empty or null name gets the same message as a file that cannot be read.
                    if (openFileDialog1.FileName != "" && openFileDialog1.FileName != null)
                    {
                        System.IO.FileInfo FInfo = new System.IO.FileInfo(openFileDialog1.FileName);
                        // Integer division of the byte count by 1048576 truncates to whole
                        // mebibytes before the value becomes a double: 4,194,303 bytes give 3 and
                        // pass, while 4,194,304 bytes give 4 and are refused.
                        double Length = (FInfo.Length / 1048576);
                        int sizeconversion = System.Convert.ToInt32(Length);
                        if (sizeconversion < 4)
                        {
                            // FromFile throws for content it cannot decode, which lands in the
                            // catch below.
                            System.Drawing.Image backgroundimage = System.Drawing.Image.FromFile(openFileDialog1.FileName);
                            {
                                // label1 keeps the chosen path, and the same string is passed on
                                // to each page as imagepath.
                                label1.Text = openFileDialog1.FileName;
                                System.String imagepath = label1.Text;
                                System.String status = "";
                                {
                                    // Only pages currently added to panel1 receive the image, and
                                    // they all share the one Image object loaded above.
                                    if (panel1.Controls.Contains(Child1.child))
                                    {
                                        {
                                            // Wraps the page's getdesktopimg in a delPassData1
                                            // delegate and invokes it at once with the image, an
                                            // empty string and the path.
                                            ZalviLin.MainForm.delPassData1 PassData = new ZalviLin.MainForm.delPassData1(Child1.child.getdesktopimg);
                                            {
                                                PassData(backgroundimage, "", imagepath); 
                                            }
                                        }
                                        {
                                            // The page's gettoolshape is called next through a
                                            // sendshape delegate, so each page gets the image
                                            // first and the empty status second.
                                            ZalviLin.MainForm.sendshape sendshape = new ZalviLin.MainForm.sendshape(Child1.child.gettoolshape);
                                            {
                                                sendshape(status); 
                                            }
                                        }
                                    }

                                    // Page 2, and then pages 3 and 4, get the same two calls when
                                    // they are in panel1.
                                    if (panel1.Controls.Contains(Child2.child2))
                                    {
                                        {
                                            ZalviLin.MainForm.delPassData1 PassData2 = new ZalviLin.MainForm.delPassData1(Child2.child2.getdesktopimg);
                                            {
                                                PassData2(backgroundimage, "", imagepath); 
                                            }
                                        }
                                        {
                                            ZalviLin.MainForm.sendshape sendshape2 = new ZalviLin.MainForm.sendshape(Child2.child2.gettoolshape);
                                            {
                                                sendshape2(status); 
                                            }
                                        }
                                    }

                                    if (panel1.Controls.Contains(Child3.child3))
                                    {
                                        {
                                            ZalviLin.MainForm.delPassData1 PassData3 = new ZalviLin.MainForm.delPassData1(Child3.child3.getdesktopimg);
                                            {
                                                PassData3(backgroundimage, "", imagepath); 
                                            }
                                        }
                                        {
                                            ZalviLin.MainForm.sendshape sendshape3 = new ZalviLin.MainForm.sendshape(Child3.child3.gettoolshape);
                                            {
                                                sendshape3(status); 
                                            }
                                        }
                                    }


                                    if (panel1.Controls.Contains(Child4.child4))
                                    {
                                        {
                                            ZalviLin.MainForm.delPassData1 PassData4 = new ZalviLin.MainForm.delPassData1(Child4.child4.getdesktopimg);
                                            {
                                                PassData4(backgroundimage, "", imagepath); 
                                            }
                                        }
                                        {
                                            ZalviLin.MainForm.sendshape sendshape4 = new ZalviLin.MainForm.sendshape(Child4.child4.gettoolshape);
                                            {
                                                sendshape4(status); 
                                            }
                                        }
                                    }
                                   
                                }
                            }
                        }
                        else
                        {
                            // Reached when the truncated size is 4 or more.
                            System.Windows.Forms.MessageBox.Show(this, "Image Size is too large.", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this, "Invalid Image File.", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
                catch (System.Exception)
                {
                    // An exception from FileInfo, the size conversion, FromFile or the page calls
                    // all give this same message.
                    System.Windows.Forms.MessageBox.Show(this, "Invalid Image File.", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }
       
        


        /// <summary>
        /// Loads an image into the form field loadedimage and sends it to each page shown in
        /// panel1, as selectbackimage does, but without a size limit and with a shorter filter.
        /// Cancel or a failed load returns before any page is touched.
        /// </summary>
        private void Insert_image_Click(System.Object sender, System.EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "png files (*.png)" + "|*.png|jpg files (*.jpg)" + "|*.jpg|jpeg files (*.jpeg)" + "|*.jpeg|gif files (*.gif)" + "|*.gif|icon image (*.ico)|*.ico";
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    // The new image is loaded before the old one is disposed, so a failed load
                    // keeps the previous loadedimage.
                    System.Drawing.Image image = System.Drawing.Image.FromFile(openFileDialog1.FileName);
                    if (loadedimage != null)
                    {
                        // Disposes the image held from the last insert before the field is
                        // replaced.
                        loadedimage.Dispose();
                    }
                    loadedimage = image;
                    label1.Text = openFileDialog1.FileName;
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.MessageBox.Show(this, "Invalid image file.", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                return;
            }
            
            // Taken from label1, which was just set to the chosen path.
            System.String imagepath = label1.Text;
            System.String status = "";

            // The same getdesktopimg then gettoolshape sequence runs for each page in panel1,
            // passing the shared loadedimage.
            if (panel1.Controls.Contains(Child1.child))
            {
                {
                    ZalviLin.MainForm.delPassData1 PassData = new ZalviLin.MainForm.delPassData1(Child1.child.getdesktopimg);
                    {
                        PassData(loadedimage, "",  imagepath); 
                    }
                }
                {
                    ZalviLin.MainForm.sendshape sendshape = new ZalviLin.MainForm.sendshape(Child1.child.gettoolshape);
                    {
                        sendshape(status); 
                    }
                }
            }

            if (panel1.Controls.Contains(Child2.child2))
            {
                {
                    ZalviLin.MainForm.delPassData1 PassData1 = new ZalviLin.MainForm.delPassData1(Child2.child2.getdesktopimg);
                    {
                        PassData1(loadedimage, "", imagepath); 
                    }
                }
                {
                    ZalviLin.MainForm.sendshape sendshape1 = new ZalviLin.MainForm.sendshape(Child2.child2.gettoolshape);
                    {
                        sendshape1(status); 
                    }
                }
            }

            if (panel1.Controls.Contains(Child3.child3))
            {
                {
                    ZalviLin.MainForm.delPassData1 PassData2 = new ZalviLin.MainForm.delPassData1(Child3.child3.getdesktopimg);
                    {
                        PassData2(loadedimage, "", imagepath); 
                    }
                }
                {
                    ZalviLin.MainForm.sendshape sendshape2 = new ZalviLin.MainForm.sendshape(Child3.child3.gettoolshape);
                    {
                        sendshape2(status); 
                    }
                }
            }

            if (panel1.Controls.Contains(Child4.child4))
            {
                {
                    ZalviLin.MainForm.delPassData1 PassData3 = new ZalviLin.MainForm.delPassData1(Child4.child4.getdesktopimg);
                    {
                        PassData3(loadedimage, "", imagepath); 
                    }
                }
                {
                    ZalviLin.MainForm.sendshape sendshape3 = new ZalviLin.MainForm.sendshape(Child4.child4.gettoolshape);
                    {
                        sendshape3(status); 
                    }
                }
            }
        }

        /// <summary>
        /// A new document starts by closing the current one; closedoc ends by calling newdocument1.
        /// </summary>
        private void newToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            closedoc();
        }

        /// <summary>
        /// Returns false and changes nothing when CloseDocument returns false. Otherwise it empties
        /// and detaches all four pages, resets shared editor state, creates a fresh document and
        /// returns true.
        /// </summary>
        public bool closedoc()
        {
            if (CloseDocument() == false)
            {
                return false;
            }

            // Cleared because the design is being discarded rather than saved.
            dirty = false;
            Child1.child.controlflag = false;
            Child2.child2.controlflag = false;
            Child3.child3.controlflag = false;
            Child4.child4.controlflag = false;
            Child1.child.contextMenuStrip1.Hide();
            Child1.child.contextMenuStrip2.Hide();
            // Every element is removed from each page before the pages are taken out of panel1.
            Child1.child.Controls.Clear();
            Child2.child2.Controls.Clear();
            Child3.child3.Controls.Clear();
            Child4.child4.Controls.Clear();
            panel1.Controls.Remove(Child1.child);
            panel1.Controls.Remove(Child2.child2);
            panel1.Controls.Remove(Child3.child3);
            panel1.Controls.Remove(Child4.child4);
            panel1.Visible = false;
            // Disabling all four page buttons resets the state that SerializeData reads as the
            // page count.
            toolStripButton64.Enabled = false;
            toolStripButton65.Enabled = false;
            toolStripButton66.Enabled = false;
            toolStripButton67.Enabled = false;
            dynamicflag = false;
            gridview = false;
            gridview2 = false;
            gridview3 = false;
            gridview4 = false;

            // Each page's own temp list (temp, temp1, temp2, temp3) is emptied.
            Child1.child.temp.Clear();
            Child2.child2.temp1.Clear();
            Child3.child3.temp2.Clear();
            Child4.child4.temp3.Clear();


            WordArtPro.wordprofrm.enteredtext = "";

            // Drops the copied element and each page's selection, so nothing from the closed
            // design stays referenced for paste or editing.
            copypastecontrol = null;
            Child1.child.selectcontrol = null;
            Child2.child2.selectcontrol = null;
            Child3.child3.selectcontrol = null;
            Child4.child4.selectcontrol = null;

            Child1.child.controlflag = false;
            Child2.child2.controlflag = false;
            Child3.child3.controlflag = false;
            Child4.child4.controlflag = false;

            messagetemplate.mesgfrm.msgflag = false;

            WordArtPro.wordprofrm.datasettxt = "";
            Child1.child.Cursor = System.Windows.Forms.Cursors.Arrow;
            Child2.child2.Cursor = System.Windows.Forms.Cursors.Arrow;
            Child3.child3.Cursor = System.Windows.Forms.Cursors.Arrow;
            Child4.child4.Cursor = System.Windows.Forms.Cursors.Arrow;


            Child1.child.watermarktext = "";
            Child2.child2.watermarktext = "";
            Child3.child3.watermarktext = "";
            Child4.child4.watermarktext = "";

            // Each page's stddisc and mindisc values go back to the same defaults: 40 and 80, then
            // 60 and 120.
            Child1.child.stddisc1 = 40;
            Child1.child.stddisc2 = 80;
            Child1.child.mindisc1 = 60;
            Child1.child.mindisc2 = 120;
            Child2.child2.stddisc1 = 40;
            Child2.child2.stddisc2 = 80;
            Child2.child2.mindisc1 = 60;
            Child2.child2.mindisc2 = 120;
            Child3.child3.stddisc1 = 40;
            Child3.child3.stddisc2 = 80;
            Child3.child3.mindisc1 = 60;
            Child3.child3.mindisc2 = 120;
            Child4.child4.stddisc1 = 40;
            Child4.child4.stddisc2 = 80;
            Child4.child4.mindisc1 = 60;
            Child4.child4.mindisc2 = 120;
            // Switches tabControl1 back to its first tab.
            tabControl1.SelectedIndex = 0;
            // watermarkreset resets page 1's other watermark fields beyond the text cleared above.
            watermarkreset();
            // An empty savefile2 makes the next Save go through the dialog in saveformfile.
            savefile2 = "";
            // Called last, after all state has been reset.
            newdocument1();


            return true;
        }


        /// <summary>
        /// Puts page 1's watermark back to no text, path or image, check off, 12 pt regular Arial,
        /// centered and black.
        /// </summary>
        public void watermarkreset()
        {
            Child1.child.watermarktext = "";
            Child1.child.watermarkpath = "";
            Child1.child.watermarkcheck = false;
            Child1.child.watermarkfont = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular);
            Child1.child.watermarkimage = null;
            Child1.child.watermarkposition = "Center";
            Child1.child.watermrkclr = System.Drawing.Color.Black;
        }

        private void openToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Opening a saved design is handled by openformfile.
            openformfile();     
        }

        private void saveDesignLogAsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Quick save: with a path from an earlier save it writes straight to that file with no
            // dialog and no success message, and the result of SerializeData is not used, though
            // errors still show its own message box. With no path it behaves as Save As.
            if (savefile2 != "")
            {
                SerializeData(savefile2);
            }
            else
            {
                saveformfile();
            }
        }

        private void saveDesignlogAsToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            // Always prompts for a file, even when savefile2 already holds a path.
            saveformfile();
        }

        private void saveAsImageToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Image export is handled by saveimage.
            saveimage();
        }

        private void saveAsPdfToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            savepdf();
        }

        private void printToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            // Printing is handled by printfile.
            printfile();
        }

        private void closeToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Asks first; answering No leaves the program running.
                System.Windows.Forms.DialogResult diaresult = System.Windows.Forms.MessageBox.Show(this, "Do you want to Exit?", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (diaresult == System.Windows.Forms.DialogResult.Yes)
                {
                    // Process.Start of a web address throws where no browser is found (as under
                    // Mono here): the program ends all the same.
                    try
                    {
                        System.Diagnostics.Process.Start("http://www.vendor-home.example");
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                    System.Windows.Forms.Application.Exit();
                }
                
            }
            catch (System.Exception ex)
            {
                // Any other exception from the prompt or from Process.Start is shown here, and
                // Exit is then not reached.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

      
        private void undo_Click(object sender, System.EventArgs e)
        {
            // Undo is carried out by undodocument.
            undodocument();
        }

        private void Redo_Click(object sender, System.EventArgs e)
        {
            // Redo is carried out by redocontrol.
            redocontrol();
        }
        #endregion
    }
}
