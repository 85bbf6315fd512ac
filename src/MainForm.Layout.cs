/*
 * Main window: the constructor lays out the menu, toolbar, side tabs, rulers and the panel that
 * shows the card. It then sizes the signature pad's bitmap, sets the starting zoom state, finds
 * the MDI area and follows the image library's visibility. The element and face commands work on
 * whichever face (Child1 to Child4) is currently in panel1. Most of them do nothing while no face
 * is shown, and cut, copy and delete are forwarded to that face's own menu items. Several menu
 * items and toolbar buttons share one handler, and so do the four effect bars and the four preset
 * swatches. Zoom changes scale every face, and the shown face comes last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalviLin
{
    // The main window: its constructor and designer-style layout.
    public partial class MainForm : System.Windows.Forms.Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveDesignLogAsToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem saveDesignlogAsToolStripMenuItem1;
        private ToolStripMenuItem saveAsPdfToolStripMenuItem1;
        private ToolStripMenuItem saveAsPdfToolStripMenuItem;
        private ToolStripMenuItem saveAsImageToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem1;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        public ToolStripMenuItem undo;
        public ToolStripMenuItem Redo;
        public ToolStripMenuItem CutControl;
        public ToolStripMenuItem CopyControl;
        public ToolStripMenuItem PasteControl;
        public ToolStripMenuItem DeleteControl;
        public ToolStripMenuItem bringToFrontToolStripMenuItem;
        public ToolStripMenuItem sendToBackToolStripMenuItem;
        public ToolStripMenuItem lockToolStripMenuItem;
        public ToolStripMenuItem unlockToolStripMenuItem;
        private ToolStripMenuItem alignToolStripMenuItem;
        public ToolStripMenuItem leftToolStripMenuItem;
        public ToolStripMenuItem rightToolStripMenuItem;
        public ToolStripMenuItem topToolStripMenuItem;
        public ToolStripMenuItem bottomToolStripMenuItem;
        public ToolStripMenuItem hcenterToolStripMenuItem;
        public ToolStripMenuItem vcenterToolStripMenuItem;
        public ToolStripMenuItem backgroundEffectsToolStripMenuItem;
        private ToolStripMenuItem backgroundToolStripMenuItem;
        private ToolStripMenuItem watermarkToolStripMenuItem;
        private ToolStripMenuItem gridToolStripMenuItem;
        private ToolStripMenuItem messageToolStripMenuItem;
        private ToolStripMenuItem insertToolStripMenuItem;
        private ToolStripMenuItem textToolStripMenuItem;
        private ToolStripMenuItem wordArtToolStripMenuItem;
        private ToolStripMenuItem rectangleToolStripMenuItem;
        private ToolStripMenuItem roundedRectangleToolStripMenuItem;
        private ToolStripMenuItem ellipseToolStripMenuItem;
        private ToolStripMenuItem triangleToolStripMenuItem;
        private ToolStripMenuItem starToolStripMenuItem;
        private ToolStripMenuItem diamondToolStripMenuItem;
        private ToolStripMenuItem arcToolStripMenuItem;
        private ToolStripMenuItem pieToolStripMenuItem;
        private ToolStripMenuItem customPolygonToolStripMenuItem;
        private ToolStripMenuItem lineToolStripMenuItem;
        private ToolStripMenuItem signatureToolStripMenuItem;
        public ToolStripMenuItem barcodeToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton SaveAsPdf;
        public ToolStripButton un;
        public ToolStripButton re;
        public ToolStripButton cutcon;
        public ToolStripButton copycon;
        public ToolStripButton pastecon;
        public ToolStripButton deletecon;
        public ToolStripButton brngfrnt;
        public ToolStripButton sndback;
        public ToolStripButton lockcon;
        public ToolStripButton unlockcon;
        public ToolStripButton leftalign;
        public ToolStripButton rytalign;
        public ToolStripButton topalgn;
        public ToolStripButton bottomalign;
        public ToolStripButton halign;
        public ToolStripButton valign;
        public ToolStripButton backgroundeffecttoolStripButton3;
        public TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button SelectImage;
        private Button Insert_image;
        private Button Libraryimage;
        public Label label1;
        public CheckBox checkBox1;
        public CheckBox checkBox2;
        private Button button2;
        private Button button3;
        public PictureBox pictureBox22;
        public PictureBox pictureBox23;
        public Panel panel3;
        /// <summary>
        /// hRuler1 is docked at the top and is horizontal. hRuler2 is docked at the left and is
        /// vertical.
        /// </summary>
        public BizDraw.Ruler.RulerControl hRuler1;
        public BizDraw.Ruler.RulerControl hRuler2;
        public Panel panel7;
        public PictureBox pictureBox5;
        public TrackBar trackBarGamma;
        public TrackBar trackBar2;
        public TrackBar trackBar3;
        public TrackBar trackBar4;
        public PictureBox pictureBox33;
        public PictureBox pictureBox34;
        public PictureBox pictureBox35;
        public PictureBox pictureBox36;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Found in the constructor: setting IsMdiContainer in InitializeComponent adds an
        /// MdiClient to the form's Controls.
        /// </summary>
        private MdiClient mdiclient;

        public MainForm()
        {
            // The static form reference is set before any control of the form is created.
            mainfrm = this;
            InitializeComponent();
            // The signature pad's picture is as big as the pad is shown, after the font scaling of InitializeComponent.
            pictureBox23.BackgroundImage = new Bitmap(pictureBox23.ClientSize.Width, pictureBox23.ClientSize.Height);
            // Elements follow the zoom; they start at 100%.
            controlsizeflag = true;
            // Matches the "100%" that tZoom starts with.
            removevalue = 100;
            // The font of the stamp on exported images, as the print form has it.
            arialFont1 = new Font("Arial Black", 11, FontStyle.Bold);
            // The four-face image's stamp is smaller, as each face is a half-size tile.
            arialFont3 = new Font("Arial Black", 7, FontStyle.Bold);
            // The MDI area, where the image library opens, lies behind panel1; it comes to the
            // front while the library is shown.
            foreach (Control c in this.Controls)
            {
                if (c is MdiClient)
                {
                    mdiclient = (MdiClient)c;
                }
            }
            // libraryimages.libimgfrm is one shared instance, so this subscription follows that
            // single form.
            libraryimages.libimgfrm.VisibleChanged += new EventHandler(this.libimgfrm_VisibleChanged);
            // The card commands are off until a card is shown.
            enableControls();
        }

        /// <summary>
        /// Highlights the front button and clears the other three, like the other face buttons.
        /// </summary>
        void toolStripButton64_Click(object sender, EventArgs e)
        {
            toolStripButton64.BackColor = System.Drawing.SystemColors.ActiveCaption;
            toolStripButton65.BackColor = System.Drawing.Color.Transparent;
            toolStripButton66.BackColor = System.Drawing.Color.Transparent;
            toolStripButton67.BackColor = System.Drawing.Color.Transparent;
            fronttool();
        }

        /// <summary>
        /// The face (Child1 to Child4) shown in panel1, or null while no card is shown.
        /// </summary>
        private Child1 shownface()
        {
            // Faces are checked in this order, and the first one panel1 contains is returned.
            foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
            {
                if (panel1.Controls.Contains(face))
                {
                    return face;
                }
            }
            return null;
        }

        // The element commands of the menu and toolbar do what the same item of the shown face's
        // menu does.
        private void CutControl_Click(object sender, EventArgs e)
        {
            Child1 face = shownface();
            if (face != null)
            {
                face.Cut.PerformClick();
            }
        }

        private void CopyControl_Click(object sender, EventArgs e)
        {
            Child1 face = shownface();
            if (face != null)
            {
                face.Copy.PerformClick();
            }
        }

        private void PasteControl_Click(object sender, EventArgs e)
        {
            // Paste goes through CutCopyPasteDelete rather than a face menu item. Only its third
            // flag is set.
            CutCopyPasteDelete(false, false, true);
        }

        private void DeleteControl_Click(object sender, EventArgs e)
        {
            Child1 face = shownface();
            if (face != null)
            {
                face.Delete.PerformClick();
            }
        }

        private void bringToFrontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bringfront();
        }

        private void sendToBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sendback();
        }

        private void lockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lockcont();
        }

        private void unlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            unlockcontrols();
        }

        /// <summary>
        /// Each Insert entry sends its own menu text to toolshape, which adds that element to the
        /// shown face.
        /// </summary>
        private void shapeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item's display text is the key passed to toolshape, for example "Rounded
            // Rectangle". Changing an Insert item's Text therefore changes what toolshape
            // receives.
            toolshape(((ToolStripMenuItem)sender).Text);
        }

        private void backgroundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (shownface() != null)
            {
                changeback();
            }
        }

        private void watermarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (shownface() != null)
            {
                watermarkpro.water.ShowDialog(this);
            }
        }

        /// <summary>
        /// The invitation message form puts its details on the shown face as text elements.
        /// </summary>
        private void messageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (shownface() != null)
            {
                messagetemplate.mesgfrm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the background effects panel again, as a click on a face with an image does.
        /// </summary>
        private void backgroundEffectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Added to panel1 and then brought to front, so the effects panel draws above the face
            // that is also in panel1.
            panel1.Controls.Add(panel7);
            panel7.Visible = true;
            panel7.BringToFront();
        }

        /// <summary>
        /// A moved bar is stored in the shown face, whose background is drawn anew from its
        /// original image (dummyimage) the way the preset swatches are: contrast scales and
        /// brightness shifts the colours in steps of 0.05, hue turns in steps of 4 degrees and
        /// gamma is 1 + 0.05 a step.
        /// </summary>
        private void trackBarGamma_Scroll(object sender, EventArgs e)
        {
            Child1 face = shownface();
            // Without a face or its original image there is nothing to adjust, and the bar
            // positions are not stored.
            if (face == null || face.dummyimage == null)
            {
                return;
            }
            // All four bars are read on every move, whichever one was scrolled, because all four
            // share this handler.
            face.gamma = trackBarGamma.Value;
            face.brightness = trackBar2.Value;
            face.contrast = trackBar3.Value;
            face.hue = trackBar4.Value;
            QColorMatrix11 qm = new QColorMatrix11();
            // Worked values: contrast 4 scales by 1.2, brightness -2 shifts by -0.1, hue 10 turns
            // by 40 degrees, and gamma 40 gives 3.0. The gamma bar's minimum of -19 gives 0.05,
            // which keeps gamma above zero, since -20 would give 0.
            qm.ScaleColors(1f + face.contrast * 0.05f, QColorMatrix11.MatrixOrder.MatrixOrderPrepend);
            qm.TranslateColors(face.brightness * 0.05f, QColorMatrix11.MatrixOrder.MatrixOrderAppend);
            qm.RotateHue(face.hue * 4f);
            // The adjustment starts from a new bitmap copied from dummyimage each time. Effects
            // therefore don't build up across moves, and dummyimage itself stays unchanged.
            face.dskimg = qm.Adjust(new Bitmap(face.dummyimage), 1f + face.gamma * 0.05f);
            // Marks the design as changed.
            dirty = true;
            face.Invalidate();
        }

        /// <summary>
        /// A preset swatch, built from the shown face's image, becomes that face's background.
        /// </summary>
        private void pictureBox33_Click(object sender, EventArgs e)
        {
            Child1 face = shownface();
            // The swatch's BackgroundImage is null until it has been built, and then the click
            // does nothing.
            Image img = ((PictureBox)sender).BackgroundImage;
            if (face != null && img != null)
            {
                // A copy, so the face and the swatch don't share one Image object.
                face.dskimg = new Bitmap(img);
                dirty = true;
                face.Invalidate();
            }
        }

        /// <summary>
        /// Applies the zoom chosen in tZoom to the card: each face is sized for it and its
        /// elements are scaled from the face's zoom to the new one, the shown face last so the
        /// rulers follow it. removevalue keeps the zoom the elements are at, for the exports.
        /// </summary>
        private void tZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // "150%" is cut at its last '%' to "150", which gives 150. Text without '%' makes
                // Remove(-1) throw, and the catch below shows that as a message.
                int newzoomval = Convert.ToInt32(tZoom.Text.Remove(tZoom.Text.LastIndexOf('%')));
                PickBox.picbox.Remove();
                controlsizeflag = true;
                // Called with Child1.child.ft whichever face is shown.
                discsize(newzoomval, Child1.child.ft);
                Child1 shown = shownface();
                foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
                {
                    if (face != shown)
                    {
                        zoomface(face, newzoomval);
                    }
                }
                if (shown != null)
                {
                    zoomface(shown, newzoomval);
                }
                // Set only after every face has been zoomed. If anything above throws, the
                // elements' recorded zoom keeps its old value.
                removevalue = newzoomval;
                tempcurrentzoom = tZoom.Text;
            }
            catch (Exception ee)
            {
                MessageBox.Show(this, ee.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void zoomface(Child1 face, int newzoomval)
        {
            // For example, a face at zoomper 0.75 gives an old zoom of 75. A new zoom of 125
            // becomes 1.25, using float division. zoomper is set before CenterDrawingArea, which
            // is passed the new value.
            double oldzoomval = face.zoomper * 100;
            face.zoomper = newzoomval / 100f;
            face.CenterDrawingArea(face.zoomper);
            face.ZoomInOutfittowindow(oldzoomval, newzoomval);
        }

        /// <summary>
        /// The Symbols tab is filled with the character buttons of the symbol fonts the first
        /// time it is shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the Symbols tab only while panel3 is still empty, so the buttons are built
            // once.
            if (tabControl1.SelectedTab == tabPage2 && panel3.Controls.Count == 0)
            {
                fontstyles9("Webdings", "Wingdings", "", "Wingdings 2");
            }
        }

        private void libimgfrm_VisibleChanged(object sender, EventArgs e)
        {
            // The MDI area lies behind panel1, so it comes to the front while the library form is
            // visible and goes back behind when the form is hidden.
            if (libraryimages.libimgfrm.Visible)
            {
                mdiclient.BringToFront();
            }
            else
            {
                mdiclient.SendToBack();
            }
        }

        /// <summary>
        /// Builds and places every control and wires the handlers. The six align items and six
        /// align buttons share align_Click, all Insert entries except the invitation message share
        /// shapeToolStripMenuItem_Click, and the three grid entries share grid_Click. The four
        /// effect bars share trackBarGamma_Scroll, with ranges -19..40, -20..20, -20..20 and
        /// -45..45, and the four swatches share pictureBox33_Click. Undo, redo, the element
        /// commands, the face buttons and Barcode start disabled, and panel1 and panel7 start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveDesignLogAsToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.saveDesignlogAsToolStripMenuItem1 = new ToolStripMenuItem();
            this.saveAsPdfToolStripMenuItem1 = new ToolStripMenuItem();
            this.saveAsPdfToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsImageToolStripMenuItem = new ToolStripMenuItem();
            this.printToolStripMenuItem1 = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.undo = new ToolStripMenuItem();
            this.Redo = new ToolStripMenuItem();
            this.CutControl = new ToolStripMenuItem();
            this.CopyControl = new ToolStripMenuItem();
            this.PasteControl = new ToolStripMenuItem();
            this.DeleteControl = new ToolStripMenuItem();
            this.bringToFrontToolStripMenuItem = new ToolStripMenuItem();
            this.sendToBackToolStripMenuItem = new ToolStripMenuItem();
            this.lockToolStripMenuItem = new ToolStripMenuItem();
            this.unlockToolStripMenuItem = new ToolStripMenuItem();
            this.alignToolStripMenuItem = new ToolStripMenuItem();
            this.leftToolStripMenuItem = new ToolStripMenuItem();
            this.rightToolStripMenuItem = new ToolStripMenuItem();
            this.topToolStripMenuItem = new ToolStripMenuItem();
            this.bottomToolStripMenuItem = new ToolStripMenuItem();
            this.hcenterToolStripMenuItem = new ToolStripMenuItem();
            this.vcenterToolStripMenuItem = new ToolStripMenuItem();
            this.backgroundEffectsToolStripMenuItem = new ToolStripMenuItem();
            this.backgroundToolStripMenuItem = new ToolStripMenuItem();
            this.watermarkToolStripMenuItem = new ToolStripMenuItem();
            this.gridToolStripMenuItem = new ToolStripMenuItem();
            this.messageToolStripMenuItem = new ToolStripMenuItem();
            this.insertToolStripMenuItem = new ToolStripMenuItem();
            this.textToolStripMenuItem = new ToolStripMenuItem();
            this.wordArtToolStripMenuItem = new ToolStripMenuItem();
            this.rectangleToolStripMenuItem = new ToolStripMenuItem();
            this.roundedRectangleToolStripMenuItem = new ToolStripMenuItem();
            this.ellipseToolStripMenuItem = new ToolStripMenuItem();
            this.triangleToolStripMenuItem = new ToolStripMenuItem();
            this.starToolStripMenuItem = new ToolStripMenuItem();
            this.diamondToolStripMenuItem = new ToolStripMenuItem();
            this.arcToolStripMenuItem = new ToolStripMenuItem();
            this.pieToolStripMenuItem = new ToolStripMenuItem();
            this.customPolygonToolStripMenuItem = new ToolStripMenuItem();
            this.lineToolStripMenuItem = new ToolStripMenuItem();
            this.signatureToolStripMenuItem = new ToolStripMenuItem();
            this.barcodeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.Save = new ToolStripButton();
            this.SaveAsPdf = new ToolStripButton();
            this.un = new ToolStripButton();
            this.re = new ToolStripButton();
            this.cutcon = new ToolStripButton();
            this.copycon = new ToolStripButton();
            this.pastecon = new ToolStripButton();
            this.deletecon = new ToolStripButton();
            this.brngfrnt = new ToolStripButton();
            this.sndback = new ToolStripButton();
            this.lockcon = new ToolStripButton();
            this.unlockcon = new ToolStripButton();
            this.leftalign = new ToolStripButton();
            this.rytalign = new ToolStripButton();
            this.topalgn = new ToolStripButton();
            this.bottomalign = new ToolStripButton();
            this.halign = new ToolStripButton();
            this.valign = new ToolStripButton();
            this.backgroundeffecttoolStripButton3 = new ToolStripButton();
            this.toolStripButton64 = new ToolStripButton();
            this.toolStripButton65 = new ToolStripButton();
            this.toolStripButton66 = new ToolStripButton();
            this.toolStripButton67 = new ToolStripButton();
            this.tZoom = new ToolStripComboBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.SelectImage = new Button();
            this.Insert_image = new Button();
            this.Libraryimage = new Button();
            this.label1 = new Label();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.button2 = new Button();
            this.button3 = new Button();
            this.pictureBox22 = new PictureBox();
            this.pictureBox23 = new PictureBox();
            this.tabPage2 = new TabPage();
            this.panel3 = new Panel();
            this.hRuler1 = new BizDraw.Ruler.RulerControl();
            this.hRuler2 = new BizDraw.Ruler.RulerControl();
            this.panel1 = new Panel();
            this.panel7 = new Panel();
            this.pictureBox5 = new PictureBox();
            this.trackBarGamma = new TrackBar();
            this.trackBar2 = new TrackBar();
            this.trackBar3 = new TrackBar();
            this.trackBar4 = new TrackBar();
            this.pictureBox33 = new PictureBox();
            this.pictureBox34 = new PictureBox();
            this.pictureBox35 = new PictureBox();
            this.pictureBox36 = new PictureBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.insertToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1200, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            new ToolStripSeparator(),
            this.saveDesignLogAsToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveAsPdfToolStripMenuItem,
            this.saveAsImageToolStripMenuItem,
            new ToolStripSeparator(),
            this.printToolStripMenuItem1,
            new ToolStripSeparator(),
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveDesignLogAsToolStripMenuItem
            // 
            this.saveDesignLogAsToolStripMenuItem.Name = "saveDesignLogAsToolStripMenuItem";
            this.saveDesignLogAsToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            this.saveDesignLogAsToolStripMenuItem.Text = "&Save Design Log";
            this.saveDesignLogAsToolStripMenuItem.Click += new EventHandler(this.saveDesignLogAsToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.saveDesignlogAsToolStripMenuItem1,
            this.saveAsPdfToolStripMenuItem1});
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As";
            // 
            // saveDesignlogAsToolStripMenuItem1
            // 
            this.saveDesignlogAsToolStripMenuItem1.Name = "saveDesignlogAsToolStripMenuItem1";
            this.saveDesignlogAsToolStripMenuItem1.Text = "Design Log...";
            this.saveDesignlogAsToolStripMenuItem1.Click += new EventHandler(this.saveDesignlogAsToolStripMenuItem1_Click);
            // 
            // saveAsPdfToolStripMenuItem1
            // 
            this.saveAsPdfToolStripMenuItem1.Name = "saveAsPdfToolStripMenuItem1";
            this.saveAsPdfToolStripMenuItem1.Text = "Pdf...";
            this.saveAsPdfToolStripMenuItem1.Click += new EventHandler(this.saveAsPdfToolStripMenuItem1_Click);
            // 
            // saveAsPdfToolStripMenuItem
            // 
            this.saveAsPdfToolStripMenuItem.Name = "saveAsPdfToolStripMenuItem";
            this.saveAsPdfToolStripMenuItem.Text = "Save as &Pdf...";
            this.saveAsPdfToolStripMenuItem.Click += new EventHandler(this.saveAsPdfToolStripMenuItem_Click);
            // 
            // saveAsImageToolStripMenuItem
            // 
            this.saveAsImageToolStripMenuItem.Name = "saveAsImageToolStripMenuItem";
            this.saveAsImageToolStripMenuItem.Text = "Save as &Image...";
            this.saveAsImageToolStripMenuItem.Click += new EventHandler(this.saveAsImageToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Control | Keys.P)));
            this.printToolStripMenuItem1.Text = "&Print...";
            this.printToolStripMenuItem1.Click += new EventHandler(this.printToolStripMenuItem1_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.undo,
            this.Redo,
            new ToolStripSeparator(),
            this.CutControl,
            this.CopyControl,
            this.PasteControl,
            this.DeleteControl,
            new ToolStripSeparator(),
            this.bringToFrontToolStripMenuItem,
            this.sendToBackToolStripMenuItem,
            this.lockToolStripMenuItem,
            this.unlockToolStripMenuItem,
            this.alignToolStripMenuItem,
            new ToolStripSeparator(),
            this.backgroundToolStripMenuItem,
            this.backgroundEffectsToolStripMenuItem,
            this.watermarkToolStripMenuItem,
            this.gridToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // undo
            // 
            this.undo.Enabled = false;
            this.undo.Name = "undo";
            this.undo.ShortcutKeys = ((Keys)((Keys.Control | Keys.Z)));
            this.undo.Text = "&Undo";
            this.undo.Click += new EventHandler(this.undo_Click);
            // 
            // Redo
            // 
            this.Redo.Enabled = false;
            this.Redo.Name = "Redo";
            this.Redo.ShortcutKeys = ((Keys)((Keys.Control | Keys.Y)));
            this.Redo.Text = "&Redo";
            this.Redo.Click += new EventHandler(this.Redo_Click);
            // 
            // CutControl
            // 
            this.CutControl.Enabled = false;
            this.CutControl.Name = "CutControl";
            this.CutControl.Text = "Cu&t";
            this.CutControl.Click += new EventHandler(this.CutControl_Click);
            // 
            // CopyControl
            // 
            this.CopyControl.Enabled = false;
            this.CopyControl.Name = "CopyControl";
            this.CopyControl.Text = "&Copy";
            this.CopyControl.Click += new EventHandler(this.CopyControl_Click);
            // 
            // PasteControl
            // 
            this.PasteControl.Enabled = false;
            this.PasteControl.Name = "PasteControl";
            this.PasteControl.Text = "&Paste";
            this.PasteControl.Click += new EventHandler(this.PasteControl_Click);
            // 
            // DeleteControl
            // 
            this.DeleteControl.Enabled = false;
            this.DeleteControl.Name = "DeleteControl";
            this.DeleteControl.Text = "&Delete";
            this.DeleteControl.Click += new EventHandler(this.DeleteControl_Click);
            // 
            // bringToFrontToolStripMenuItem
            // 
            this.bringToFrontToolStripMenuItem.Enabled = false;
            this.bringToFrontToolStripMenuItem.Name = "bringToFrontToolStripMenuItem";
            this.bringToFrontToolStripMenuItem.Text = "Bring to Front";
            this.bringToFrontToolStripMenuItem.Click += new EventHandler(this.bringToFrontToolStripMenuItem_Click);
            // 
            // sendToBackToolStripMenuItem
            // 
            this.sendToBackToolStripMenuItem.Enabled = false;
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            this.sendToBackToolStripMenuItem.Text = "Send to Back";
            this.sendToBackToolStripMenuItem.Click += new EventHandler(this.sendToBackToolStripMenuItem_Click);
            // 
            // lockToolStripMenuItem
            // 
            this.lockToolStripMenuItem.Enabled = false;
            this.lockToolStripMenuItem.Name = "lockToolStripMenuItem";
            this.lockToolStripMenuItem.Text = "Lock";
            this.lockToolStripMenuItem.Click += new EventHandler(this.lockToolStripMenuItem_Click);
            // 
            // unlockToolStripMenuItem
            // 
            this.unlockToolStripMenuItem.Enabled = false;
            this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
            this.unlockToolStripMenuItem.Text = "Unlock";
            this.unlockToolStripMenuItem.Click += new EventHandler(this.unlockToolStripMenuItem_Click);
            // 
            // alignToolStripMenuItem
            // 
            this.alignToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.leftToolStripMenuItem,
            this.rightToolStripMenuItem,
            this.topToolStripMenuItem,
            this.bottomToolStripMenuItem,
            this.hcenterToolStripMenuItem,
            this.vcenterToolStripMenuItem});
            this.alignToolStripMenuItem.Name = "alignToolStripMenuItem";
            this.alignToolStripMenuItem.Text = "Align";
            // 
            // leftToolStripMenuItem
            // 
            this.leftToolStripMenuItem.Enabled = false;
            this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            this.leftToolStripMenuItem.Text = "Left";
            this.leftToolStripMenuItem.Click += new EventHandler(this.align_Click);
            // 
            // rightToolStripMenuItem
            // 
            this.rightToolStripMenuItem.Enabled = false;
            this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            this.rightToolStripMenuItem.Text = "Right";
            this.rightToolStripMenuItem.Click += new EventHandler(this.align_Click);
            // 
            // topToolStripMenuItem
            // 
            this.topToolStripMenuItem.Enabled = false;
            this.topToolStripMenuItem.Name = "topToolStripMenuItem";
            this.topToolStripMenuItem.Text = "Top";
            this.topToolStripMenuItem.Click += new EventHandler(this.align_Click);
            // 
            // bottomToolStripMenuItem
            // 
            this.bottomToolStripMenuItem.Enabled = false;
            this.bottomToolStripMenuItem.Name = "bottomToolStripMenuItem";
            this.bottomToolStripMenuItem.Text = "Bottom";
            this.bottomToolStripMenuItem.Click += new EventHandler(this.align_Click);
            // 
            // hcenterToolStripMenuItem
            // 
            this.hcenterToolStripMenuItem.Enabled = false;
            this.hcenterToolStripMenuItem.Name = "hcenterToolStripMenuItem";
            this.hcenterToolStripMenuItem.Text = "Horizontal Center";
            this.hcenterToolStripMenuItem.Click += new EventHandler(this.align_Click);
            // 
            // vcenterToolStripMenuItem
            // 
            this.vcenterToolStripMenuItem.Enabled = false;
            this.vcenterToolStripMenuItem.Name = "vcenterToolStripMenuItem";
            this.vcenterToolStripMenuItem.Text = "Vertical Center";
            this.vcenterToolStripMenuItem.Click += new EventHandler(this.align_Click);
            // 
            // backgroundEffectsToolStripMenuItem
            // 
            this.backgroundEffectsToolStripMenuItem.Enabled = false;
            this.backgroundEffectsToolStripMenuItem.Name = "backgroundEffectsToolStripMenuItem";
            this.backgroundEffectsToolStripMenuItem.Text = "Background Effects";
            this.backgroundEffectsToolStripMenuItem.Click += new EventHandler(this.backgroundEffectsToolStripMenuItem_Click);
            // 
            // backgroundToolStripMenuItem
            // 
            this.backgroundToolStripMenuItem.Name = "backgroundToolStripMenuItem";
            this.backgroundToolStripMenuItem.Text = "Background...";
            this.backgroundToolStripMenuItem.Click += new EventHandler(this.backgroundToolStripMenuItem_Click);
            // 
            // watermarkToolStripMenuItem
            // 
            this.watermarkToolStripMenuItem.Name = "watermarkToolStripMenuItem";
            this.watermarkToolStripMenuItem.Text = "Watermark...";
            this.watermarkToolStripMenuItem.Click += new EventHandler(this.watermarkToolStripMenuItem_Click);
            // 
            // gridToolStripMenuItem
            // 
            this.gridToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            new ToolStripMenuItem("Dotted Grid", null, this.grid_Click),
            new ToolStripMenuItem("Checked Grid", null, this.grid_Click),
            new ToolStripMenuItem("No Grid", null, this.grid_Click)});
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Text = "Grid";
            // 
            // messageToolStripMenuItem
            // 
            this.messageToolStripMenuItem.Name = "messageToolStripMenuItem";
            this.messageToolStripMenuItem.Text = "Invitation Message...";
            this.messageToolStripMenuItem.Click += new EventHandler(this.messageToolStripMenuItem_Click);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.textToolStripMenuItem,
            this.wordArtToolStripMenuItem,
            new ToolStripSeparator(),
            this.rectangleToolStripMenuItem,
            this.roundedRectangleToolStripMenuItem,
            this.ellipseToolStripMenuItem,
            this.triangleToolStripMenuItem,
            this.starToolStripMenuItem,
            this.diamondToolStripMenuItem,
            this.arcToolStripMenuItem,
            this.pieToolStripMenuItem,
            this.customPolygonToolStripMenuItem,
            this.lineToolStripMenuItem,
            new ToolStripSeparator(),
            this.signatureToolStripMenuItem,
            this.barcodeToolStripMenuItem,
            new ToolStripSeparator(),
            this.messageToolStripMenuItem});
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Text = "&Insert";
            // 
            // textToolStripMenuItem
            // 
            this.textToolStripMenuItem.Name = "textToolStripMenuItem";
            this.textToolStripMenuItem.Text = "Text";
            this.textToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // wordArtToolStripMenuItem
            // 
            this.wordArtToolStripMenuItem.Name = "wordArtToolStripMenuItem";
            this.wordArtToolStripMenuItem.Text = "WordArt";
            this.wordArtToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // rectangleToolStripMenuItem
            // 
            this.rectangleToolStripMenuItem.Name = "rectangleToolStripMenuItem";
            this.rectangleToolStripMenuItem.Text = "Rectangle";
            this.rectangleToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // roundedRectangleToolStripMenuItem
            // 
            this.roundedRectangleToolStripMenuItem.Name = "roundedRectangleToolStripMenuItem";
            this.roundedRectangleToolStripMenuItem.Text = "Rounded Rectangle";
            this.roundedRectangleToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // ellipseToolStripMenuItem
            // 
            this.ellipseToolStripMenuItem.Name = "ellipseToolStripMenuItem";
            this.ellipseToolStripMenuItem.Text = "Ellipse";
            this.ellipseToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // triangleToolStripMenuItem
            // 
            this.triangleToolStripMenuItem.Name = "triangleToolStripMenuItem";
            this.triangleToolStripMenuItem.Text = "Triangle";
            this.triangleToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // starToolStripMenuItem
            // 
            this.starToolStripMenuItem.Name = "starToolStripMenuItem";
            this.starToolStripMenuItem.Text = "Star";
            this.starToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // diamondToolStripMenuItem
            // 
            this.diamondToolStripMenuItem.Name = "diamondToolStripMenuItem";
            this.diamondToolStripMenuItem.Text = "Diamond";
            this.diamondToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // arcToolStripMenuItem
            // 
            this.arcToolStripMenuItem.Name = "arcToolStripMenuItem";
            this.arcToolStripMenuItem.Text = "Arc";
            this.arcToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // pieToolStripMenuItem
            // 
            this.pieToolStripMenuItem.Name = "pieToolStripMenuItem";
            this.pieToolStripMenuItem.Text = "Pie";
            this.pieToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // customPolygonToolStripMenuItem
            // 
            this.customPolygonToolStripMenuItem.Name = "customPolygonToolStripMenuItem";
            this.customPolygonToolStripMenuItem.Text = "Custom Polygon";
            this.customPolygonToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // lineToolStripMenuItem
            // 
            this.lineToolStripMenuItem.Name = "lineToolStripMenuItem";
            this.lineToolStripMenuItem.Text = "Line";
            this.lineToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // signatureToolStripMenuItem
            // 
            this.signatureToolStripMenuItem.Name = "signatureToolStripMenuItem";
            this.signatureToolStripMenuItem.Text = "Signature";
            this.signatureToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // barcodeToolStripMenuItem
            // 
            this.barcodeToolStripMenuItem.Enabled = false;
            this.barcodeToolStripMenuItem.Name = "barcodeToolStripMenuItem";
            this.barcodeToolStripMenuItem.Text = "Barcode";
            this.barcodeToolStripMenuItem.Click += new EventHandler(this.shapeToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.Save,
            this.SaveAsPdf,
            new ToolStripSeparator(),
            this.un,
            this.re,
            new ToolStripSeparator(),
            this.cutcon,
            this.copycon,
            this.pastecon,
            this.deletecon,
            new ToolStripSeparator(),
            this.brngfrnt,
            this.sndback,
            this.lockcon,
            this.unlockcon,
            new ToolStripSeparator(),
            this.leftalign,
            this.rytalign,
            this.topalgn,
            this.bottomalign,
            this.halign,
            this.valign,
            new ToolStripSeparator(),
            this.backgroundeffecttoolStripButton3,
            new ToolStripSeparator(),
            this.toolStripButton64,
            this.toolStripButton65,
            this.toolStripButton66,
            this.toolStripButton67,
            new ToolStripSeparator(),
            this.tZoom});
            this.toolStrip1.Location = new Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1200, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // Save
            // 
            this.Save.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Save.Name = "Save";
            this.Save.Text = "Save";
            this.Save.Click += new EventHandler(this.saveDesignLogAsToolStripMenuItem_Click);
            // 
            // SaveAsPdf
            // 
            this.SaveAsPdf.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.SaveAsPdf.Name = "SaveAsPdf";
            this.SaveAsPdf.Text = "Pdf";
            this.SaveAsPdf.Click += new EventHandler(this.SaveAsPdf_Click);
            // 
            // un
            // 
            this.un.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.un.Enabled = false;
            this.un.Name = "un";
            this.un.Text = "Undo";
            this.un.Click += new EventHandler(this.undo_Click);
            // 
            // re
            // 
            this.re.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.re.Enabled = false;
            this.re.Name = "re";
            this.re.Text = "Redo";
            this.re.Click += new EventHandler(this.Redo_Click);
            // 
            // cutcon
            // 
            this.cutcon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.cutcon.Enabled = false;
            this.cutcon.Name = "cutcon";
            this.cutcon.Text = "Cut";
            this.cutcon.Click += new EventHandler(this.CutControl_Click);
            // 
            // copycon
            // 
            this.copycon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.copycon.Enabled = false;
            this.copycon.Name = "copycon";
            this.copycon.Text = "Copy";
            this.copycon.Click += new EventHandler(this.CopyControl_Click);
            // 
            // pastecon
            // 
            this.pastecon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.pastecon.Enabled = false;
            this.pastecon.Name = "pastecon";
            this.pastecon.Text = "Paste";
            this.pastecon.Click += new EventHandler(this.PasteControl_Click);
            // 
            // deletecon
            // 
            this.deletecon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.deletecon.Enabled = false;
            this.deletecon.Name = "deletecon";
            this.deletecon.Text = "Delete";
            this.deletecon.Click += new EventHandler(this.DeleteControl_Click);
            // 
            // brngfrnt
            // 
            this.brngfrnt.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.brngfrnt.Enabled = false;
            this.brngfrnt.Name = "brngfrnt";
            this.brngfrnt.Text = "To Front";
            this.brngfrnt.ToolTipText = "Bring to Front";
            this.brngfrnt.Click += new EventHandler(this.bringToFrontToolStripMenuItem_Click);
            // 
            // sndback
            // 
            this.sndback.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.sndback.Enabled = false;
            this.sndback.Name = "sndback";
            this.sndback.Text = "To Back";
            this.sndback.ToolTipText = "Send to Back";
            this.sndback.Click += new EventHandler(this.sendToBackToolStripMenuItem_Click);
            // 
            // lockcon
            // 
            this.lockcon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lockcon.Enabled = false;
            this.lockcon.Name = "lockcon";
            this.lockcon.Text = "Lock";
            this.lockcon.Click += new EventHandler(this.lockToolStripMenuItem_Click);
            // 
            // unlockcon
            // 
            this.unlockcon.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.unlockcon.Enabled = false;
            this.unlockcon.Name = "unlockcon";
            this.unlockcon.Text = "Unlock";
            this.unlockcon.Click += new EventHandler(this.unlockToolStripMenuItem_Click);
            // 
            // leftalign
            // 
            this.leftalign.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.leftalign.Enabled = false;
            this.leftalign.Name = "leftalign";
            this.leftalign.Text = "L";
            this.leftalign.ToolTipText = "Align Left";
            this.leftalign.Click += new EventHandler(this.align_Click);
            // 
            // rytalign
            // 
            this.rytalign.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.rytalign.Enabled = false;
            this.rytalign.Name = "rytalign";
            this.rytalign.Text = "R";
            this.rytalign.ToolTipText = "Align Right";
            this.rytalign.Click += new EventHandler(this.align_Click);
            // 
            // topalgn
            // 
            this.topalgn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.topalgn.Enabled = false;
            this.topalgn.Name = "topalgn";
            this.topalgn.Text = "T";
            this.topalgn.ToolTipText = "Align Top";
            this.topalgn.Click += new EventHandler(this.align_Click);
            // 
            // bottomalign
            // 
            this.bottomalign.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bottomalign.Enabled = false;
            this.bottomalign.Name = "bottomalign";
            this.bottomalign.Text = "B";
            this.bottomalign.ToolTipText = "Align Bottom";
            this.bottomalign.Click += new EventHandler(this.align_Click);
            // 
            // halign
            // 
            this.halign.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.halign.Enabled = false;
            this.halign.Name = "halign";
            this.halign.Text = "HC";
            this.halign.ToolTipText = "Horizontal Center";
            this.halign.Click += new EventHandler(this.align_Click);
            // 
            // valign
            // 
            this.valign.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.valign.Enabled = false;
            this.valign.Name = "valign";
            this.valign.Text = "VC";
            this.valign.ToolTipText = "Vertical Center";
            this.valign.Click += new EventHandler(this.align_Click);
            // 
            // backgroundeffecttoolStripButton3
            // 
            this.backgroundeffecttoolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.backgroundeffecttoolStripButton3.Enabled = false;
            this.backgroundeffecttoolStripButton3.Name = "backgroundeffecttoolStripButton3";
            this.backgroundeffecttoolStripButton3.Text = "Effects";
            this.backgroundeffecttoolStripButton3.ToolTipText = "Background Effects";
            this.backgroundeffecttoolStripButton3.Click += new EventHandler(this.backgroundEffectsToolStripMenuItem_Click);
            // 
            // toolStripButton64
            // 
            this.toolStripButton64.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton64.Enabled = false;
            this.toolStripButton64.Name = "toolStripButton64";
            this.toolStripButton64.Text = "Front";
            this.toolStripButton64.Click += new EventHandler(this.toolStripButton64_Click);
            // 
            // toolStripButton65
            // 
            this.toolStripButton65.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton65.Enabled = false;
            this.toolStripButton65.Name = "toolStripButton65";
            this.toolStripButton65.Text = "Inside Left";
            this.toolStripButton65.Click += new EventHandler(this.toolStripButton65_Click);
            // 
            // toolStripButton66
            // 
            this.toolStripButton66.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton66.Enabled = false;
            this.toolStripButton66.Name = "toolStripButton66";
            this.toolStripButton66.Text = "Inside Right";
            this.toolStripButton66.Click += new EventHandler(this.toolStripButton66_Click);
            // 
            // toolStripButton67
            // 
            this.toolStripButton67.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton67.Enabled = false;
            this.toolStripButton67.Name = "toolStripButton67";
            this.toolStripButton67.Text = "Back";
            this.toolStripButton67.Click += new EventHandler(this.toolStripButton67_Click);
            // 
            // tZoom
            // 
            this.tZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tZoom.Items.AddRange(new object[] {
            "50%",
            "75%",
            "100%",
            "125%",
            "150%",
            "200%"});
            this.tZoom.Name = "tZoom";
            this.tZoom.Size = new Size(75, 25);
            this.tZoom.Text = "100%";
            this.tZoom.SelectedIndexChanged += new EventHandler(this.tZoom_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Left;
            this.tabControl1.Location = new Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(240, 751);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.SelectImage);
            this.tabPage1.Controls.Add(this.Insert_image);
            this.tabPage1.Controls.Add(this.Libraryimage);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.checkBox2);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.pictureBox22);
            this.tabPage1.Controls.Add(this.pictureBox23);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(232, 725);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Images";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // SelectImage
            // 
            this.SelectImage.Location = new Point(10, 12);
            this.SelectImage.Name = "SelectImage";
            this.SelectImage.Size = new Size(210, 28);
            this.SelectImage.TabIndex = 0;
            this.SelectImage.Text = "Background Image...";
            this.SelectImage.UseVisualStyleBackColor = true;
            this.SelectImage.Click += new EventHandler(this.SelectImage_Click);
            // 
            // Insert_image
            // 
            this.Insert_image.Location = new Point(10, 46);
            this.Insert_image.Name = "Insert_image";
            this.Insert_image.Size = new Size(210, 28);
            this.Insert_image.TabIndex = 1;
            this.Insert_image.Text = "Insert Image...";
            this.Insert_image.UseVisualStyleBackColor = true;
            this.Insert_image.Click += new EventHandler(this.Insert_image_Click);
            // 
            // Libraryimage
            // 
            this.Libraryimage.Location = new Point(10, 80);
            this.Libraryimage.Name = "Libraryimage";
            this.Libraryimage.Size = new Size(210, 28);
            this.Libraryimage.TabIndex = 2;
            this.Libraryimage.Text = "Image Library";
            this.Libraryimage.UseVisualStyleBackColor = true;
            this.Libraryimage.Click += new EventHandler(this.Libraryimage_Click);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new Point(10, 114);
            this.label1.Name = "label1";
            this.label1.Size = new Size(210, 32);
            this.label1.TabIndex = 3;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(10, 152);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(10, 176);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new Point(10, 206);
            this.button2.Name = "button2";
            this.button2.Size = new Size(102, 28);
            this.button2.TabIndex = 6;
            this.button2.Text = "Save invite2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(118, 206);
            this.button3.Name = "button3";
            this.button3.Size = new Size(102, 28);
            this.button3.TabIndex = 7;
            this.button3.Text = "Open invite2";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // pictureBox22
            // 
            // The picture new barcode elements show: the sample value and symbology they are given.
            this.pictureBox22.BackgroundImage = new BarcodeLib.Barcode().Encode(BarcodeLib.TYPE.UPCA, "038000356216", Color.Black, Color.White, 190, 100);
            this.pictureBox22.Location = new Point(10, 240);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new Size(80, 50);
            this.pictureBox22.TabIndex = 8;
            this.pictureBox22.TabStop = false;
            this.pictureBox22.Visible = false;
            // 
            // pictureBox23
            // 
            // The signature pad: what is drawn on it with the left button is the picture Insert > Signature places.
            this.pictureBox23.BackColor = Color.White;
            this.pictureBox23.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox23.Location = new Point(10, 240);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new Size(210, 80);
            this.pictureBox23.TabIndex = 9;
            this.pictureBox23.TabStop = false;
            this.pictureBox23.MouseDown += new MouseEventHandler(this.pictureBox23_MouseDown);
            this.pictureBox23.MouseMove += new MouseEventHandler(this.pictureBox23_MouseMove);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(232, 725);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Symbols";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(226, 719);
            this.panel3.TabIndex = 0;
            // 
            // hRuler1
            // 
            this.hRuler1.Dock = DockStyle.Top;
            this.hRuler1.Location = new Point(240, 49);
            this.hRuler1.Name = "hRuler1";
            this.hRuler1.Orientation = Orientation.Horizontal;
            this.hRuler1.Size = new Size(960, 25);
            this.hRuler1.TabIndex = 3;
            // 
            // hRuler2
            // 
            this.hRuler2.Dock = DockStyle.Left;
            this.hRuler2.Location = new Point(240, 74);
            this.hRuler2.Name = "hRuler2";
            this.hRuler2.Orientation = Orientation.Vertical;
            this.hRuler2.Size = new Size(25, 726);
            this.hRuler2.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(265, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(935, 726);
            this.panel1.TabIndex = 5;
            this.panel1.Visible = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = SystemColors.Control;
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.pictureBox5);
            this.panel7.Controls.Add(this.trackBarGamma);
            this.panel7.Controls.Add(this.trackBar2);
            this.panel7.Controls.Add(this.trackBar3);
            this.panel7.Controls.Add(this.trackBar4);
            this.panel7.Controls.Add(this.pictureBox33);
            this.panel7.Controls.Add(this.pictureBox34);
            this.panel7.Controls.Add(this.pictureBox35);
            this.panel7.Controls.Add(this.pictureBox36);
            this.panel7.Dock = DockStyle.Right;
            this.panel7.Location = new Point(715, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(220, 726);
            this.panel7.TabIndex = 0;
            this.panel7.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox5.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox5.Location = new Point(8, 8);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(200, 140);
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            // 
            // trackBarGamma
            // 
            this.trackBarGamma.Location = new Point(8, 156);
            this.trackBarGamma.Maximum = 40;
            this.trackBarGamma.Minimum = -19;
            this.trackBarGamma.Name = "trackBarGamma";
            this.trackBarGamma.Size = new Size(200, 45);
            this.trackBarGamma.TabIndex = 1;
            this.trackBarGamma.TickFrequency = 5;
            this.trackBarGamma.Scroll += new EventHandler(this.trackBarGamma_Scroll);
            // 
            // trackBar2
            // 
            this.trackBar2.Location = new Point(8, 206);
            this.trackBar2.Maximum = 20;
            this.trackBar2.Minimum = -20;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new Size(200, 45);
            this.trackBar2.TabIndex = 2;
            this.trackBar2.TickFrequency = 5;
            this.trackBar2.Scroll += new EventHandler(this.trackBarGamma_Scroll);
            // 
            // trackBar3
            // 
            this.trackBar3.Location = new Point(8, 256);
            this.trackBar3.Maximum = 20;
            this.trackBar3.Minimum = -20;
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Size = new Size(200, 45);
            this.trackBar3.TabIndex = 3;
            this.trackBar3.TickFrequency = 5;
            this.trackBar3.Scroll += new EventHandler(this.trackBarGamma_Scroll);
            // 
            // trackBar4
            // 
            this.trackBar4.Location = new Point(8, 306);
            this.trackBar4.Maximum = 45;
            this.trackBar4.Minimum = -45;
            this.trackBar4.Name = "trackBar4";
            this.trackBar4.Size = new Size(200, 45);
            this.trackBar4.TabIndex = 4;
            this.trackBar4.TickFrequency = 5;
            this.trackBar4.Scroll += new EventHandler(this.trackBarGamma_Scroll);
            // 
            // pictureBox33
            // 
            this.pictureBox33.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox33.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox33.Location = new Point(8, 360);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new Size(45, 45);
            this.pictureBox33.TabIndex = 5;
            this.pictureBox33.TabStop = false;
            this.pictureBox33.Click += new EventHandler(this.pictureBox33_Click);
            // 
            // pictureBox34
            // 
            this.pictureBox34.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox34.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox34.Location = new Point(59, 360);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new Size(45, 45);
            this.pictureBox34.TabIndex = 6;
            this.pictureBox34.TabStop = false;
            this.pictureBox34.Click += new EventHandler(this.pictureBox33_Click);
            // 
            // pictureBox35
            // 
            this.pictureBox35.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox35.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox35.Location = new Point(110, 360);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new Size(45, 45);
            this.pictureBox35.TabIndex = 7;
            this.pictureBox35.TabStop = false;
            this.pictureBox35.Click += new EventHandler(this.pictureBox33_Click);
            // 
            // pictureBox36
            // 
            this.pictureBox36.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox36.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox36.Location = new Point(161, 360);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new Size(45, 45);
            this.pictureBox36.TabIndex = 8;
            this.pictureBox36.TabStop = false;
            this.pictureBox36.Click += new EventHandler(this.pictureBox33_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1200, 800);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.hRuler2);
            this.Controls.Add(this.hRuler1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ELTETIX Birthday Card Designer Software(Demo)";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
