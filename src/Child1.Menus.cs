/*
 * Holds a drawing canvas's right-click menus and their handlers, plus per-canvas background and
 * image-adjustment state, in a partial UserControl that hands most edits to MainForm.mainfrm. A
 * mouse click on the canvas first syncs the main form's image-adjustment panel with this canvas's
 * stored values. A left click then drops the current selection, and a right click opens one of two
 * context menus chosen by controlflag. Cut and Copy check which of the four shared canvases
 * (child, Child2.child2, Child3.child3, Child4.child4) is on panel1, store its selected element in
 * MainForm.mainfrm.copypastecontrol and turn on the paste entries; Paste then relies on that
 * main-form state alone. enable and disable switch the element commands as a group, a helper
 * builds the ten points of a star, and stylefiller turns imgfiller's hatch name into a HatchStyle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Web;
using BizDraw;
using BarcodeLib;
namespace ZalviLin
{
    [ComVisible(true)]

    public partial class Child1 : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Menu shown on right-click while controlflag is true; its items act on a selected
        /// element.
        /// </summary>
        public ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// Menu shown on right-click while controlflag is false. Before it opens,
        /// pastetoolStripMenuItem1 is enabled only when the main form holds an element in
        /// copypastecontrol.
        /// </summary>
        public ContextMenuStrip contextMenuStrip2;
        
       /// <summary>
       /// Cut, Copy, Delete, BringToFront, SendToBack, lck and unlck are switched on and off
       /// together by enable and disable.
       /// </summary>
       public ToolStripMenuItem Cut;

    

     public ToolStripMenuItem Copy;
       /// <summary>
       /// enable does not touch Paste. A successful Cut or Copy turns it on and disable turns it
       /// off, so it follows copypastecontrol rather than the selection.
       /// </summary>
       public ToolStripMenuItem Paste;
       public ToolStripMenuItem Delete;
       
        public ToolStripMenuItem BringToFront;

      

       

        public ToolStripMenuItem SendToBack;

        /// <summary>
        /// The shape and size items pass their own Text to MainForm.mainfrm.changeshape, so the
        /// caption shown in the menu is the value the main form receives; editing a caption changes
        /// that value.
        /// </summary>
        private ToolStripMenuItem rectangleToolStripMenuItem;

        private ToolStripMenuItem roundedRectangleToolStripMenuItem;
        private ToolStripMenuItem ellipseToolStripMenuItem;

        private ToolStripMenuItem standardSize120120ToolStripMenuItem;

        private ToolStripMenuItem miniSize8080ToolStripMenuItem;


        
        #region Lock
        public ToolStripMenuItem lck;

      

       

        public ToolStripMenuItem unlck;
        #endregion
        /// <summary>
        /// Shared instance created when the class is first used. Cut_Click and Copy_Click test
        /// whether it is on panel1, alongside Child2.child2, Child3.child3 and Child4.child4.
        /// </summary>
        public static Child1 child = new Child1();
        #region Main Configuration Dats

        /// <summary>
        /// Its Enabled state is recomputed from MainForm.mainfrm.copypastecontrol each time the
        /// non-element menu opens, and Cut and Copy also enable it.
        /// </summary>
        public ToolStripMenuItem pastetoolStripMenuItem1;
        #endregion

        #region ImageGarment Call

        /// <summary>
        /// Image-adjustment values stored per canvas and copied into the main form's trackbars on
        /// click: brightness to trackBar2, hue to trackBar4, gamma to trackBarGamma and contrast to
        /// trackBar3. Each must lie within its trackbar's Minimum and Maximum.
        /// </summary>
        public int brightness = 0;

        public int hue = 0;

        /// <summary>
        /// Chooses the menu a right click opens: true shows contextMenuStrip1 and false shows
        /// contextMenuStrip2. A left click made while an element is selected resets it to false.
        /// </summary>
        public bool controlflag = false;

        /// <summary>
        /// The element last selected on this face.
        /// </summary>

        public Controls.UserControl2 selectcontrol=null;

        /// <summary>
        /// When not null, a click on the canvas shows panel7 on panel1 and puts this image in
        /// pictureBox5. When null, the click hides panel7 and removes it.
        /// </summary>
        public Image dskimg = null;

       
        #endregion

       

        /// <summary>
        /// Holds the last HatchStyle chosen by stylefiller and keeps it between calls; it starts at
        /// the enum's zero value, HatchStyle.Horizontal.
        /// </summary>
        public HatchStyle style;

        public int gamma = 0, contrast = 0;

        ///
        /// The image fill (Stretch, Tile, ...) of an "Image" background, or the hatch name of a "Style" one.
        ///
        public string imgfiller;

        #region five star general
        /// <summary>
        /// This function returns an array of PointF structures representing the 10 points
        /// of a 5 point star defined by its outer and inner boundary radius.
        /// </summary>
        /// <param name="Orig">the center of the star</param>
        /// <param name="outerradius">radius defining the outer boundary.</param>
        /// <param name="innerradius">radius defining the inner boundary.n</param>
        /// <returns>An array of point representing ht 5 outer points and the 5 inner points of a star.</returns>
        private PointF[] Calculate5StarPoints(PointF Orig, float outerradius, float
        innerradius)
        {
            /// theta is the angle separated by the 5 outer points (or 5 inner points).
            double PID5 = (double)(Math.PI/5);
            // PID5 is 36 degrees and theta is 72 degrees. Points are placed by angle measured
            // clockwise from straight up, and y grows downward as in screen coordinates, so
            // subtracting from Y moves a point up.
            double theta = 2 * PID5;
            float sin1 = (float)Math.Sin(PID5);
            float sin2 = (float)Math.Sin(theta);
            float cos1 = (float)Math.Cos(PID5);
            float cos2 = (float)Math.Cos(theta);

            /// Allocate place for the 10 points needed for the 5 star.
            PointF[] Points = new PointF[10] {Orig,Orig,Orig,
                                  Orig,Orig,Orig,
                                  Orig,Orig,Orig,Orig} ;

            // Outer points of the star.
            Points[0].Y -= outerradius;
            // Outer point at 72 degrees. Worked example with Orig (0,0) and outerradius 10:
            // Points[0] is (0,-10) and Points[2] is about (9.51,-3.09).
            Points[2].X += outerradius * sin2;
            Points[2].Y -= outerradius * cos2;
            // The 2nd and 5th outer point.
            Points[4].X += outerradius * sin1;
            // Outer point at 144 degrees, below the centre; with outerradius 10 it lands near
            // (5.88, 8.09).
            Points[4].Y += outerradius * cos1;
            /// Inner points of the star.
            Points[1].X += innerradius * sin1;
            // The inner points sit between the outer ones at 36, 108 and 180 degrees, so the array
            // in index order alternates outer and inner points around the star.
            Points[1].Y -= innerradius * cos1;
            Points[3].X += innerradius * sin2;
            Points[3].Y += innerradius * cos2;
            // Points[5] lies straight below the centre on the axis of symmetry, so it needs no
            // mirror partner.
            Points[5].Y += (innerradius);

            // now mirror 4 upper points for lower points.
            Points[6].X += Points[6].X - Points[4].X;
            Points[6].Y = Points[4].Y;
            Points[7].X += Points[7].X - Points[3].X;
            Points[7].Y = Points[3].Y;
            Points[8].X += Points[8].X - Points[2].X;
            Points[8].Y = Points[2].Y;
            Points[9].X += Points[9].X - Points[1].X;
            Points[9].Y = Points[1].Y;

            // The ten points trace the star's outline clockwise from the top, so they can be drawn
            // as one closed polygon.
            return Points;
        }
        #endregion
        /// <summary>
        /// Maps the hatch name held in imgfiller to a HatchStyle, stores it in style and returns
        /// it. The switch reads imgfiller, so callers must set that field before calling. Matching
        /// is exact and case-sensitive, and a name with no case leaves style unchanged and returns
        /// its previous value. Several names share a style: "MinHorizontalVertical" gives
        /// Horizontal, "Max", "Cross" and "LargeGrid" all give Cross, and "WeavePlaid" gives Weave.
        /// </summary>
        public HatchStyle stylefiller(string s)
        {
            switch (imgfiller)
            {
                case "MinHorizontalVertical":
                    style = HatchStyle.Horizontal;
                    break;

                case "ForwardDiagonal":
                    style = HatchStyle.ForwardDiagonal;
                    break;

                case "BackwardDiagonal":
                    style = HatchStyle.BackwardDiagonal;
                    break;

                case "Max":
                    style = HatchStyle.Cross;
                    break;

                case "Cross":
                    style = HatchStyle.Cross;
                    break;

                case "LargeGrid":
                    style = HatchStyle.Cross;
                    break;

                case "DiagonalCross":
                    style = HatchStyle.DiagonalCross;
                    break;

                case "Percent05":
                    style = HatchStyle.Percent05;
                    break;

                case "Percent10":
                    style = HatchStyle.Percent10;
                    break;

                case "Percent20":
                    style = HatchStyle.Percent20;
                    break;

                case "Percent25":
                    style = HatchStyle.Percent25;
                    break;

                case "Percent30":
                    style = HatchStyle.Percent30;
                    break;

                case "Percent40":
                    style = HatchStyle.Percent40;
                    break;

                case "Percent50":
                    style = HatchStyle.Percent50;
                    break;

                case "Percent60":
                    style = HatchStyle.Percent60;
                    break;

                case "Percent70":
                    style = HatchStyle.Percent70;
                    break;

                case "Percent75":
                    style = HatchStyle.Percent75;
                    break;

                case "Percent80":
                    style = HatchStyle.Percent80;
                    break;

                case "Percent90":
                    style = HatchStyle.Percent90;
                    break;

                case "LightDownwardDiagonal":
                    style = HatchStyle.LightDownwardDiagonal;
                    break;

                case "LightUpwardDiagonal":
                    style = HatchStyle.LightUpwardDiagonal;
                    break;

                case "DarkDownwardDiagonal":
                    style = HatchStyle.DarkDownwardDiagonal;
                    break;

                case "DarkUpwardDiagonal":
                    style = HatchStyle.DarkUpwardDiagonal;
                    break;

                case "WideDownwardDiagonal":
                    style = HatchStyle.WideDownwardDiagonal;
                    break;

                case "WideUpwardDiagonal":
                    style = HatchStyle.WideUpwardDiagonal;
                    break;

                case "Lightvertical":
                    style = HatchStyle.LightVertical;
                    break;

                case "LightHorizontal":
                    style = HatchStyle.LightHorizontal;
                    break;

                case "NarrowVertical":
                    style = HatchStyle.NarrowVertical;
                    break;

                case "NarrowHorizontal":
                    style = HatchStyle.NarrowHorizontal;
                    break;

                case "DarkVertical":
                    style = HatchStyle.DarkVertical;
                    break;

                case "DarkHorizontal":
                    style = HatchStyle.DarkHorizontal;
                    break;

                case "DashedDownwardDiagonal":
                    style = HatchStyle.DashedDownwardDiagonal;
                    break;

                case "DashedUpwardDiagonal":
                    style = HatchStyle.DashedUpwardDiagonal;
                    break;

                case "DashedHorizontal":
                    style = HatchStyle.DashedHorizontal;
                    break;

                case "DashedVertical":
                    style = HatchStyle.DashedVertical;
                    break;

                case "SmallConfetti":
                    style = HatchStyle.SmallConfetti;
                    break;

                case "LargeConfetti":
                    style = HatchStyle.LargeConfetti;
                    break;

                case "ZigZag":
                    style = HatchStyle.ZigZag;
                    break;

                case "Wave":
                    style = HatchStyle.Wave;
                    break;

                case "DiagonalBrick":
                    style = HatchStyle.DiagonalBrick;
                    break;

                case "HorizontalBrick":
                    style = HatchStyle.HorizontalBrick;
                    break;

                case "WeavePlaid":
                    style = HatchStyle.Weave;
                    break;

                case "Divot":
                    style = HatchStyle.Divot;
                    break;

                case "DottedGrid":
                    style = HatchStyle.DottedGrid;
                    break;

                case "DottedDiamond":
                    style = HatchStyle.DottedDiamond;
                    break;

                case "Shingle":
                    style = HatchStyle.Shingle;
                    break;

                case "Trellis":
                    style = HatchStyle.Trellis;
                    break;

                case "Sphere":
                    style = HatchStyle.Sphere;
                    break;

                case "SmallGrid":
                    style = HatchStyle.SmallGrid;
                    break;

                case "SmallCheckerBoard":
                    style = HatchStyle.SmallCheckerBoard;
                    break;

                case "LargeCheckerBoard":
                    style = HatchStyle.LargeCheckerBoard;
                    break;

                case "OutlinedDiamond":
                    style = HatchStyle.OutlinedDiamond;
                    break;

                case "SolidDiamond":
                    style = HatchStyle.SolidDiamond;
                    break;

            }

            return style;
        }

        #region IMPORTNET STATEMENTS

        /// <summary>
        /// Delegate signatures that carry a target element plus its x, y, width and height;
        /// sendhtwd carries width first, then height.
        /// </summary>
        private delegate void sendata(Image i, MainForm m, string l, Controls.UserControl2 con, int x, int y, int wd, int ht);
        private delegate void sendata2(Image i, MainForm m, Controls.UserControl2 con, int x, int y, int wd, int ht);
        private delegate void sendatatoolpro(MainForm m, Child1 c, Controls.UserControl2 con, int x, int y, int wd, int ht);
        private delegate void sendatawordpro(MainForm m, Child1 c, Controls.UserControl2 con, int x, int y, int wd, int ht);
        private delegate void sendchildrecord(Template1 temp);

        private delegate void sendhtwd(int w, int h);
        #endregion





        /// <summary>
        /// Handles every mouse click on the canvas in a fixed order: sync the image-adjustment
        /// panel, restore the zoom text, then handle deselection for a left click or the context
        /// menu for a right click. An exception at any of these steps ends the handler and is shown
        /// in an information box instead of propagating.
        /// </summary>
        private void Child1_MouseClick(object sender, MouseEventArgs e)
        {
            // Focus comes first, so the canvas gets keyboard input even if a later step throws.
            Focus();
            try
            {
                if (dskimg != null)
                {
                    // A control has only one parent, so adding panel7 here takes it out of any
                    // other container it was in.
                    MainForm.mainfrm.panel1.Controls.Add(MainForm.mainfrm.panel7);

                    MainForm.mainfrm.panel7.Visible = true;

                    // The trackbars are loaded from this canvas's stored values only while this
                    // canvas is the one on panel1; a value outside a trackbar's range
                    // throws and lands in the catch below.
                    if (MainForm.mainfrm.panel1.Controls.Contains(this))
                    {
                        MainForm.mainfrm.trackBarGamma.Value = gamma;
                        MainForm.mainfrm.trackBar2.Value = brightness;
                        MainForm.mainfrm.trackBar3.Value = contrast;
                        MainForm.mainfrm.trackBar4.Value = hue;
                        MainForm.mainfrm.pictureBox5.BackgroundImage = dskimg;

                    }
                }
                else
                {
                    // Without a background image the adjustment panel has nothing to work on, so
                    // it is hidden and detached from panel1.
                    MainForm.mainfrm.panel7.Visible = false;
                    MainForm.mainfrm.panel7.Hide();
                    MainForm.mainfrm.panel1.Controls.Remove(MainForm.mainfrm.panel7);

                }

                // Every click overwrites whatever tZoom shows with the main form's
                // tempcurrentzoom.
                MainForm.mainfrm.tZoom.Text = MainForm.mainfrm.tempcurrentzoom;

                // DESELECTING THE SKECTH OR CONTROL
                if (e.Button == MouseButtons.Left && selectcontrol != null)
                {
                    // A left click on the canvas removes the selection handles and greys out the
                    // main form's element commands; this handler leaves selectcontrol holding its
                    // reference.
                    PickBox.picbox.Remove();

                    controlflag = false;
                    MainForm.mainfrm.disablecon();
                }

                if (e.Button == MouseButtons.Right)
                {


                    if (controlflag )
                    {
                        // Cursor.Position is in screen coordinates, which is what
                        // ContextMenuStrip.Show(Point) expects, so the menu opens at the pointer
                        // wherever the canvas sits.
                        Point p = new Point(Cursor.Position.X, Cursor.Position.Y);
                        contextMenuStrip1.Show(p);
                    }

                    // controlflag does not change between the two tests, so each right click opens
                    // exactly one of the two menus.
                    if (!controlflag)
                    {
                        Point p = new Point(Cursor.Position.X, Cursor.Position.Y);

                        // Paste is offered on this menu only when the main form holds an element
                        // from an earlier Cut or Copy.
                        if (MainForm.mainfrm.copypastecontrol != null)
                        {
                            pastetoolStripMenuItem1.Enabled = true;
                        }
                        else
                        {
                            pastetoolStripMenuItem1.Enabled = false;
                        }
                        contextMenuStrip2.Show(p);

                    }
                }

            }

            catch (Exception fn)
            {
                MessageBox.Show(this, fn.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        

        /// <summary>
        /// Checks each of the four shared canvases in turn. For a canvas on panel1 with a selected
        /// element, it stores that element in MainForm.mainfrm.copypastecontrol, has the main form
        /// cut it with flags (true, false, false) and enables every paste entry. The blocks run
        /// independently, so if more than one listed canvas were on panel1, the last matching block
        /// would decide copypastecontrol.
        /// </summary>
        private void Cut_Click(object sender, EventArgs e)
        {
            if (MainForm.mainfrm.panel1.Controls.Contains(child))
            {
                if (selectcontrol != null)
                {
                    // An element whose enable flag is false is not cut: the user is asked to
                    // unlock it, and copypastecontrol keeps its earlier value.
                    if (selectcontrol.enable)
                    {
                        pastetoolStripMenuItem1.Enabled = true;
                        // copypastecontrol is set before CutCopyPasteDelete runs. The paste
                        // handlers pass no element, so this main-form field is what links a cut to
                        // the paste that follows.
                        MainForm.mainfrm.copypastecontrol = selectcontrol;
                        MainForm.mainfrm.CutCopyPasteDelete(true, false, false);
                        this.Paste.Enabled = true;
                        MainForm.mainfrm.pastecon.Enabled = true;
                        MainForm.mainfrm.PasteControl.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(this, "please unlock control to Cut", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }




            // Same steps as the block above for the Child2 canvas, reading
            // Child2.child2.selectcontrol; the Child3 and Child4 blocks below follow the same
            // pattern.
            if (MainForm.mainfrm.panel1.Controls.Contains(Child2.child2))
            {
                if (Child2.child2.selectcontrol != null)
                {
                    if (Child2.child2.selectcontrol.enable)
                    {
                        pastetoolStripMenuItem1.Enabled = true;
                        MainForm.mainfrm.copypastecontrol = Child2.child2.selectcontrol;
                        MainForm.mainfrm.CutCopyPasteDelete(true, false, false);
                        this.Paste.Enabled = true;
                        MainForm.mainfrm.pastecon.Enabled = true;
                        MainForm.mainfrm.PasteControl.Enabled = true;

                    }
                    else
                    {
                        MessageBox.Show(this, "please unlock control to Cut", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }
            if (MainForm.mainfrm.panel1.Controls.Contains(Child3.child3))
            {
                if (Child3.child3.selectcontrol != null)
                {
                    if (Child3.child3.selectcontrol.enable)
                    {
                        pastetoolStripMenuItem1.Enabled = true;
                        MainForm.mainfrm.copypastecontrol = Child3.child3.selectcontrol;
                        MainForm.mainfrm.CutCopyPasteDelete(true, false, false);
                        this.Paste.Enabled = true;
                        MainForm.mainfrm.pastecon.Enabled = true;
                        MainForm.mainfrm.PasteControl.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(this, "please unlock control to Cut", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }

            if (MainForm.mainfrm.panel1.Controls.Contains(Child4.child4))
            {
                if (Child4.child4.selectcontrol != null)
                {
                    if (Child4.child4.selectcontrol.enable)
                    {
                        pastetoolStripMenuItem1.Enabled = true;
                        MainForm.mainfrm.copypastecontrol = Child4.child4.selectcontrol;
                        MainForm.mainfrm.CutCopyPasteDelete(true, false, false);
                        this.Paste.Enabled = true;
                        MainForm.mainfrm.pastecon.Enabled = true;
                        MainForm.mainfrm.PasteControl.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(this, "please unlock control to Cut", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
            }
        }

        /// <summary>
        /// Mirrors Cut across the same four canvases, but passes flags (false, true, false) and has
        /// no enable check, so a locked element can still be copied.
        /// </summary>
        private void Copy_Click(object sender, EventArgs e)
        {
            if (MainForm.mainfrm.panel1.Controls.Contains(child))
            {


                if (selectcontrol != null)
                {

                    pastetoolStripMenuItem1.Enabled = true;
                    // The paste entries are enabled only after copypastecontrol has been set and
                    // the main form has handled the copy.
                    MainForm.mainfrm.copypastecontrol = child.selectcontrol;
                    MainForm.mainfrm.CutCopyPasteDelete(false, true, false);
                    MainForm.mainfrm.pastecon.Enabled = true;
                    MainForm.mainfrm.PasteControl.Enabled = true;
                    this.Paste.Enabled = true;

                }

            }

            if (MainForm.mainfrm.panel1.Controls.Contains(Child2.child2))
            {

                if (Child2.child2.selectcontrol != null)
                {
                    pastetoolStripMenuItem1.Enabled = true;
                    MainForm.mainfrm.copypastecontrol = Child2.child2.selectcontrol;
                    MainForm.mainfrm.CutCopyPasteDelete(false, true, false);
                    MainForm.mainfrm.pastecon.Enabled = true;

                    MainForm.mainfrm.PasteControl.Enabled = true;
                    this.Paste.Enabled = true;
                }

            }


            if (MainForm.mainfrm.panel1.Controls.Contains(Child3.child3))
            {

                if (Child3.child3.selectcontrol != null)
                {

                    pastetoolStripMenuItem1.Enabled = true;
                    MainForm.mainfrm.copypastecontrol = Child3.child3.selectcontrol;
                    MainForm.mainfrm.CutCopyPasteDelete(false, true, false);
                    MainForm.mainfrm.pastecon.Enabled = true;

                    MainForm.mainfrm.PasteControl.Enabled = true;
                    this.Paste.Enabled = true;
                }

            }

            if (MainForm.mainfrm.panel1.Controls.Contains(Child4.child4))
            {

                if (Child4.child4.selectcontrol != null)
                {
                    pastetoolStripMenuItem1.Enabled = true;
                    MainForm.mainfrm.copypastecontrol = Child4.child4.selectcontrol;
                    MainForm.mainfrm.CutCopyPasteDelete(false, true, false);
                    MainForm.mainfrm.pastecon.Enabled = true;

                    MainForm.mainfrm.PasteControl.Enabled = true;
                    this.Paste.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Passes flags (false, false, true) and no element, so what gets pasted depends on state
        /// the main form already holds, such as the copypastecontrol set by Cut or Copy.
        /// </summary>
        private void Paste_Click(object sender, EventArgs e)
        {
           
                MainForm.mainfrm.CutCopyPasteDelete(false, false, true);
            
        }

        /// <summary>
        /// The main form deletes first; then the selection handles are removed and the commands are
        /// disabled, so no command is left aimed at the removed element. disable also turns Paste
        /// off, and enable does not turn it back on.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.delete();
            PickBox.picbox.Remove();
            disable();

        }

        /// <summary>
        /// Turns on the main form's element commands and this canvas's element menu items. Paste is
        /// left unchanged; in this code only Cut, Copy and disable change it.
        /// </summary>
        public void enable()
        {
            MainForm.mainfrm.enablecon();
            Cut.Enabled = true;
            Copy.Enabled = true;
            Delete.Enabled = true;
            BringToFront.Enabled = true;
            SendToBack.Enabled = true;
            lck.Enabled = true;
            unlck.Enabled = true;
        }

        /// <summary>
        /// Counterpart of enable; it also switches Paste off.
        /// </summary>
        public void disable()
        {
            MainForm.mainfrm.disablecon();
            Cut.Enabled = false;
            Copy.Enabled = false;
            Delete.Enabled = false;
            Paste.Enabled = false;
        
            BringToFront.Enabled = false;
            SendToBack.Enabled = false;
            lck.Enabled = false;
            unlck.Enabled = false;
        }

        /// <summary>
        /// Z-order changes go to the main form without passing an element, so they act on whatever
        /// selection the main form holds.
        /// </summary>
        private void BringToFront_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.bringfront();
        }

        private void SendToBack_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.sendback();
        }

        /// <summary>
        /// The background, export and properties commands go straight to the main form or to the
        /// shared Property.pro dialog. ShowDialog blocks until that dialog closes.
        /// </summary>
        private void SelectBackground_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.changeback();
        }

        private void Export_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.saveimage();
        }

        private void Properties_Click(object sender, EventArgs e)
        {
            Property.pro.ShowDialog();
        }

        #region SHAPE MEMU STRIP FUNCTION

        private void rectangleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.changeshape(rectangleToolStripMenuItem.Text);
        }

        private void roundedRectangleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.changeshape(roundedRectangleToolStripMenuItem.Text);
        }
       
        private void ellipseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.changeshape(ellipseToolStripMenuItem.Text);
        }

        /// <summary>
        /// The size items take the same path as the shape items, so changeshape receives both shape
        /// captions and size captions through one parameter.
        /// </summary>
        private void standardSize120120ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.changeshape(standardSize120120ToolStripMenuItem.Text);
        }

        private void miniSize8080ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.changeshape(miniSize8080ToolStripMenuItem.Text);
        }
        #endregion

        #region Lock Unlock

        /// <summary>
        /// Lock and unlock are handled by the main form. Cut refuses any element whose enable flag
        /// is false.
        /// </summary>
        private void lck_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.lockcont();
        }

        private void unlck_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.unlockcontrols();
        }

        #endregion

        /// <summary>
        /// Makes the same call as Paste_Click, reached from pastetoolStripMenuItem1, whose enabled
        /// state is refreshed from copypastecontrol whenever the non-element menu opens.
        /// </summary>
        private void pastetoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MainForm.mainfrm.CutCopyPasteDelete(false, false, true);
        }
    }
}
