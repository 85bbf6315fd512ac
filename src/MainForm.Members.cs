using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalviLin.Controls;
using ZalviLin.Printing;

namespace ZalviLin
{
    // MainForm's state fields and the commands its menus, toolbars and the faces call.
    public partial class MainForm : Form
    {
        #region Variables

        // Redo lists of the four faces: what undo restored, newest last.
        public Template undotemp = new Template();
        public Template undotemp1 = new Template();
        public Template undotemp2 = new Template();
        public Template undotemp3 = new Template();
        // An element put back by undo that the next undo removes, one per face.
        public UserControl2 enteredcontrol;
        public UserControl2 enteredcontrol1;
        public UserControl2 enteredcontrol2;
        public UserControl2 enteredcontrol3;
        public UserControl2 copypastecontrol;
        public bool dirty;
        bool chngestatus;
        public bool tempflag;
        public bool dynamicflag;
        public bool controlsizeflag;
        public int controlvalue;
        public string currentzoom;
        public string tempcurrentzoom = "100%";
        public bool gridview;
        public bool gridview2;
        public bool gridview3;
        public bool gridview4;
        public string gridtype = "";
        public string gridtype2 = "";
        public string gridtype3 = "";
        public string gridtype4 = "";
        public int orignlht;
        public int orignlwd;
        public string savefile2 = "";
        public string abc = "";
        public string[] filePaths;
        public Image loadedimage;
        // Whether enableControls turns the card commands on.
        public bool _enable;
        // Family of the last character button clicked, and the layout of the character grids.
        string font;
        int xLoc;
        int yLoc;
        int bwidth;
        int bheight;

        #endregion

        #region Methods

        /// <summary>
        /// Starts a new card: the redo lists are emptied and the first step of the new-card
        /// wizard is shown; labelnamesize then sets the size and foldtype the faces. The main
        /// window is off while the wizard runs; closing a wizard step calls enableControls.
        /// </summary>
        public void newdocument1()
        {
            try
            {
                undotemp.Clear();
                undotemp1.Clear();
                undotemp2.Clear();
                undotemp3.Clear();
                enteredcontrol = null;
                enteredcontrol1 = null;
                enteredcontrol2 = null;
                enteredcontrol3 = null;
                un.Enabled = false;
                undo.Enabled = false;
                Redo.Enabled = false;
                re.Enabled = false;
                disablecon();
                // The wizard's Finish (foldtype) turns the card commands on; a cancelled wizard leaves them off.
                _enable = false;
                this.Enabled = false;
                newlabel.nwlblfrm.TopMost = true;
                newlabel.nwlblfrm.Show();
            }
            catch (Exception ee)
            {
                MessageBox.Show(this, ee.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens a design (*.bdd) after the save prompt and shows its front face.
        /// </summary>
        public void openformfile()
        {
            if (CloseDocument() == false)
            {
                return;
            }
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "ELTETIX Birthday Card Designer(*.bdd)|*.bdd";
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                PickBox.picbox.Remove();
                // DeserializeData enables the face buttons of the faces the design has.
                toolStripButton64.Enabled = false;
                toolStripButton65.Enabled = false;
                toolStripButton66.Enabled = false;
                toolStripButton67.Enabled = false;
                Child1.child.temp.Clear();
                Child2.child2.temp1.Clear();
                Child3.child3.temp2.Clear();
                Child4.child4.temp3.Clear();
                undotemp.Clear();
                undotemp1.Clear();
                undotemp2.Clear();
                undotemp3.Clear();
                Child1.child.selectcontrol = null;
                Child2.child2.selectcontrol = null;
                Child3.child3.selectcontrol = null;
                Child4.child4.selectcontrol = null;
                // A file that cannot be read turns _enable off again in DeserializeData.
                _enable = true;
                enableControls();
                DeserializeData(openFileDialog1.FileName);
                // The faces and their elements are loaded at their fit-to-window zoom.
                tZoom.Text = Child1.child.ft + "%";
                if (panel1.Controls.Contains(Child1.child))
                {
                    savefile2 = openFileDialog1.FileName;
                    this.Text = "ELTETIX Birthday Card Designer Software (" + Path.GetFileName(savefile2) + ")";
                    toolStripButton64.BackColor = SystemColors.ActiveCaption;
                    toolStripButton65.BackColor = Color.Transparent;
                    toolStripButton66.BackColor = Color.Transparent;
                    toolStripButton67.BackColor = Color.Transparent;
                    fronttool();
                }
            }
        }

        /// <summary>
        /// Opens the print form for the card.
        /// </summary>
        public void printfile()
        {
            try
            {
                PickBox.picbox.Remove();
                PrintDocument2.printfrm.ShowDialog(this);
            }
            catch (Exception ee)
            {
                MessageBox.Show(this, ee.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Redoes the last undo on the face in panel1: the newest entry of its redo list is
        /// applied again and goes back to the face's undo list (a changed element as it was before).
        /// </summary>
        public void redocontrol()
        {
            try
            {
                if (panel1.Controls.Contains(Child1.child))
                {
                    redoface(Child1.child, Child1.child.temp, undotemp, ref enteredcontrol);
                }
                if (panel1.Controls.Contains(Child2.child2))
                {
                    redoface(Child2.child2, Child2.child2.temp1, undotemp1, ref enteredcontrol1);
                }
                if (panel1.Controls.Contains(Child3.child3))
                {
                    redoface(Child3.child3, Child3.child3.temp2, undotemp2, ref enteredcontrol2);
                }
                if (panel1.Controls.Contains(Child4.child4))
                {
                    redoface(Child4.child4, Child4.child4.temp3, undotemp3, ref enteredcontrol3);
                }
            }
            catch (Exception redoo)
            {
                MessageBox.Show(this, redoo.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// A deleted element (frmval 4) that undo put back is deleted again; any other entry is
        /// put on the face as recorded, in place of the element with the same ID.
        /// </summary>
        private void redoface(Child1 face, Template temp, Template redolist, ref UserControl2 entered)
        {
            if (redolist.Count == 0)
            {
                return;
            }
            int y = redolist.Count - 1;
            Classinputstore rec = redolist[y];
            PickBox.picbox.Remove();
            face.selectcontrol = null;
            UserControl2 old = null;
            foreach (UserControl2 k in face.Controls)
            {
                if (k.ID == rec.Id)
                {
                    old = k;
                }
            }
            if (old != null)
            {
                // Undo gets a changed element back as it is before the redo.
                if (rec.frmval == 2)
                {
                    PickBox.Record(old, old.Bounds);
                }
                face.Controls.Remove(old);
                if (old == entered)
                {
                    entered = null;
                }
            }
            if (rec.frmval != 4)
            {
                UserControl2 control = ControlFactory.CreateControltemp(rec.Name, rec.fonttext, rec.fonttype, rec.WordText);
                control.txtshrink = rec.shrink;
                control.barchk = rec.barcodechk;
                control.pencilshape = rec.pencilshapes;
                control.duptxtfont = rec.duptxtfont;
                control.Name = rec.Name;
                control.BackgroundImage = rec.ControlImage;
                control.img = control.image = rec.Image;
                control.imgpath = rec.Imagepath;
                control.Width = rec.Width;
                control.Height = rec.Height;
                control.Location = rec.Loc;
                control.ID = rec.Id;
                control._wordtext = rec.WordText;
                control.Color = rec.Color;
                control.color1 = rec.tbcolor1;
                control.color2 = rec.tbcolor2;
                control.Borderwidth = rec.borwidth;
                control.Dashstyle = rec.borstyle;
                control.Hatch = rec.hatch;
                control.hatchstyle = rec.hatchstyle;
                control.rotate = rec.trotateangle;
                control.transparency = rec.transparency;
                control.gradientrotate = rec.grayangle;
                control.Control = rec.controlstatus;
                control.backangle = rec.bangle;
                control.backcolor1 = rec.bcolor1;
                control.backcolor2 = rec.bcolor2;
                control.Bordercheck = rec.bordercheck;
                if (control.Bordercheck == true)
                {
                    control.Bordercolor1 = rec.bordercolor;
                }
                else
                {
                    control.Bordercolor1 = Color.Transparent;
                }
                control.Borderwidth1 = rec.borderwidth;
                control.Borderstyle1 = rec.borderstyle;
                control.forangle = rec.fangle;
                control.forcolor1 = rec.fcolor1;
                control.forcolor2 = rec.fcolor2;
                control.textfont = rec.font;
                control.Text1 = rec.text;
                control.RotationAngle1 = rec.rotateangle;
                control.Forcolorstyle = rec.Forstyle;
                control.Backcolorstyle = rec.Backstyle;
                control.Wingfonttext = rec.fonttext;
                control.Wingfontname = rec.fonttype;
                control.linecolor = rec.linecolor;
                control.startcap = rec.startcap;
                control.endcap = rec.endcap;
                control.linedirection = rec.linedir;
                control.linepoint1 = rec.linepoint1;
                control.linepoint2 = rec.linepoint2;
                control.toolbordercheck = rec.ctrlbordrchk;
                control.stringalign = rec.textalign;
                control.txtautochk = rec.textautochk;
                control.shadowcheck = rec.shdwcheck;
                control.shdwangle1 = rec.shdwangle1;
                control.shdwangle2 = rec.shdwangle2;
                control.dupshdw1 = rec.shdwangle1;
                control.dupshdw2 = rec.shdwangle2;
                control.shdwcolr = rec.shdwclr;
                control.arcstartangle = rec.arcstartangle;
                control.arcsweepangle = rec.arcsweepangle;
                control.baralign = rec.baralign;
                control.barlblloc = rec.barlblloc;
                control.barsource = rec.barsource;
                control.bardataset = rec.bardataset;
                control.barencode = rec.barencode;
                control.barrotate = rec.barrotate;
                control.bardata = rec.bartable;
                control.enable = rec.Enable;

                face.Controls.Add(control);
                PickBox.picbox.WireControl(control);
                control.MouseClick += new MouseEventHandler(face.click);
                if (control == UserControl_picbox.picbox)
                    control.DoubleClick += new EventHandler(face.control_click);
                if (control == TextLabel.txtlbl)
                    control.DoubleClick += new EventHandler(face.text_click);
                if (control == line.linecon)
                    control.MouseDoubleClick += new MouseEventHandler(face.line_click);
                if (control.Name == "sign")
                    control.MouseDoubleClick += new MouseEventHandler(face.signature_click);
                if (control == barcode.bar)
                    control.DoubleClick += new EventHandler(face.img_click);
                if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                    control.MouseDoubleClick += new MouseEventHandler(face.usercontrol_click);
                control.Show();
                control.BringToFront();
            }
            if (rec.frmval != 2 || old == null)
            {
                temp.Add1(rec);
            }
            redolist.RemoveAt(y);
            un.Enabled = true;
            undo.Enabled = true;
            Redo.Enabled = redolist.Count != 0;
            re.Enabled = redolist.Count != 0;
            dirty = true;
            face.Invalidate();
        }

        /// <summary>
        /// Gives the main window back its input and turns the card commands (save, export,
        /// print) on or off as _enable says.
        /// </summary>
        public void enableControls()
        {
            this.Enabled = true;
            Save.Enabled = _enable;
            SaveAsPdf.Enabled = _enable;
            saveDesignLogAsToolStripMenuItem.Enabled = _enable;
            saveDesignlogAsToolStripMenuItem1.Enabled = _enable;
            saveAsImageToolStripMenuItem.Enabled = _enable;
            saveAsPdfToolStripMenuItem.Enabled = _enable;
            saveAsPdfToolStripMenuItem1.Enabled = _enable;
            printToolStripMenuItem1.Enabled = _enable;
        }

        /// <summary>
        /// With no card shown: the face buttons, undo/redo and the element commands are off.
        /// </summary>
        public void disablecontrol()
        {
            toolStripButton64.Enabled = false;
            toolStripButton65.Enabled = false;
            toolStripButton66.Enabled = false;
            toolStripButton67.Enabled = false;
            un.Enabled = false;
            undo.Enabled = false;
            Redo.Enabled = false;
            re.Enabled = false;
            disablecon();
        }

        /// <summary>
        /// Turns on the commands that act on the selected element; Paste follows the clipboard.
        /// </summary>
        public void enablecon()
        {
            setcon(true);
        }

        /// <summary>
        /// Turns off the commands that act on the selected element.
        /// </summary>
        public void disablecon()
        {
            setcon(false);
        }

        private void setcon(bool b)
        {
            cutcon.Enabled = b;
            CutControl.Enabled = b;
            copycon.Enabled = b;
            CopyControl.Enabled = b;
            deletecon.Enabled = b;
            DeleteControl.Enabled = b;
            brngfrnt.Enabled = b;
            sndback.Enabled = b;
            bringToFrontToolStripMenuItem.Enabled = b;
            sendToBackToolStripMenuItem.Enabled = b;
            lockcon.Enabled = b;
            unlockcon.Enabled = b;
            lockToolStripMenuItem.Enabled = b;
            unlockToolStripMenuItem.Enabled = b;
            leftalign.Enabled = b;
            rytalign.Enabled = b;
            topalgn.Enabled = b;
            bottomalign.Enabled = b;
            halign.Enabled = b;
            valign.Enabled = b;
            leftToolStripMenuItem.Enabled = b;
            rightToolStripMenuItem.Enabled = b;
            topToolStripMenuItem.Enabled = b;
            bottomToolStripMenuItem.Enabled = b;
            hcenterToolStripMenuItem.Enabled = b;
            vcenterToolStripMenuItem.Enabled = b;
        }

        /// <summary>
        /// Locks the selected element of the face in panel1: a locked element (enable false)
        /// is not moved, deleted or reordered.
        /// </summary>
        public void lockcont()
        {
            setlock(false);
        }

        /// <summary>
        /// Unlocks the selected element of the face in panel1.
        /// </summary>
        public void unlockcontrols()
        {
            setlock(true);
        }

        private void setlock(bool b)
        {
            foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
            {
                if (panel1.Controls.Contains(face) && face.selectcontrol != null)
                {
                    face.selectcontrol.enable = b;
                    dirty = true;
                    face.Invalidate();
                }
            }
        }

        /// <summary>
        /// The Align items and buttons, told apart by their text's first letter: the selected
        /// element of the face in panel1 goes against its Left, Right, Top or Bottom edge, or is
        /// centred across (Horizontal Center, HC) or down (Vertical Center, VC) the face. Like a
        /// mouse move it is recorded for undo, and a locked element stays where it is.
        /// </summary>
        private void align_Click(object sender, EventArgs e)
        {
            Child1 face = shownface();
            if (face == null || face.selectcontrol == null)
            {
                return;
            }
            UserControl2 c = face.selectcontrol;
            if (!c.enable)
            {
                MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Rectangle before = c.Bounds;
            switch (((ToolStripItem)sender).Text[0])
            {
                case 'L': c.Left = 0; break;
                case 'R': c.Left = face.Width - c.Width; break;
                case 'T': c.Top = 0; break;
                case 'B': c.Top = face.Height - c.Height; break;
                case 'H': c.Left = (face.Width - c.Width) / 2; break;
                case 'V': c.Top = (face.Height - c.Height) / 2; break;
            }
            if (c.Bounds != before)
            {
                PickBox.Record(c, before);
            }
            // The handles stay behind at the old place: they are taken off until the next click.
            PickBox.picbox.removehandles();
            dirty = true;
            face.Invalidate();
        }

        /// <summary>
        /// Edit > Grid: the faces draw the "Dotted Grid" or "Checked Grid" chosen (Child1_Paint);
        /// "No Grid" turns it off.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            gridtype = ((ToolStripItem)sender).Text;
            gridview = gridtype != "No Grid";
            Child1 face = shownface();
            if (face != null)
            {
                face.Invalidate();
            }
        }

        /// <summary>
        /// Gives the card the outline named s ("Rectangle", "Rounded Rectangle", "Ellipse",
        /// "Standard Size (120 * 120)" or "Mini Size (80 * 80)") on all four faces.
        /// </summary>
        public void changeshape(string s)
        {
            foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
            {
                face.gtshpe = s;
                // Under Mono a Region set during Paint takes effect at the next paint: Refresh
                // paints the new outline's Region, Invalidate then paints within it.
                face.Refresh();
                face.Invalidate();
            }
            dirty = true;
        }

        /// <summary>
        /// Sizes the centre discs of the four faces for zoom i (percent): at 100% they are the
        /// printed sizes 4000/f, 8000/f, 6000/f and 12000/f.
        /// </summary>
        public void discsize(int i, int f)
        {
            foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
            {
                face.stddisc1 = Convert.ToInt32(4000.0 / f * i / 100);
                face.stddisc2 = Convert.ToInt32(8000.0 / f * i / 100);
                face.mindisc1 = Convert.ToInt32(6000.0 / f * i / 100);
                face.mindisc2 = Convert.ToInt32(12000.0 / f * i / 100);
            }
        }

        #endregion

        #region Events

        // The character button under the mouse is shown in red; leaving it gives back SteelBlue.
        private void mouse_hover(object sender, EventArgs e)
        {
            ((Control)sender).ForeColor = Color.Red;
        }

        private void mouse_leave(object sender, EventArgs e)
        {
            ((Control)sender).ForeColor = Color.SteelBlue;
        }

        #endregion
    }
}
