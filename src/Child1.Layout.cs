/*
 * Sets up a card face: its state fields, its two right-click menus and the handlers that open an
 * element's editor. Any click on an element first stores it in selectcontrol and sets controlflag.
 * Each double-click handler then shows a modal dialog and takes focus back once that dialog
 * closes. Loading a design copies the saved page settings into the fields, turns the saved
 * percentage into zoomper and re-centres the face at that zoom. A background image chosen from
 * disk goes through getdesktopimg, which copies it, switches the fill kind to Image and rebuilds
 * the preset swatches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalviLin.Controls;

namespace ZalviLin
{
    // One card face: its layout, context menus, settings and the handlers wired to its elements.
    public partial class Child1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Page-menu items; InitializeComponent creates them, sets their captions and wires them to
        /// their Click handlers.
        /// </summary>
        private ToolStripMenuItem shapeToolStripMenuItem;
        private ToolStripMenuItem SelectBackground;
        private ToolStripMenuItem Export;
        private ToolStripMenuItem Properties;

        /// <summary>
        /// Child2, Child3 and Child4 each expose this same Template under their own property name.
        /// </summary>
        public Template temp = new Template();
        public List<UserControl2> mainlist = new List<UserControl2>();

        /// <summary>
        /// wd and ht are the face size restored from a design; retchildrecord1 copies them into the
        /// double fields wd1 and ht1 once loading ends.
        /// </summary>
        public int wd, ht;
        public double wd1, ht1;
        public double width, height;
        public int width1, height2;
        public int x1, y1;
        /// <summary>
        /// Zoom factor, where 1 is 100%. retchildrecord1 derives it from ft, so the defaults of 1
        /// and 100 agree.
        /// </summary>
        public float zoomper = 1;
        public int ft = 100;
        public double current;
        public string cardname;

        /// <summary>
        /// Background fill kind, Solid Color by default; getdesktopimg switches it to Image.
        /// </summary>
        public string ctype = "Solid Color";
        public string gtshpe = "Rectangle";
        public Color clr = Color.White, clrg = Color.White;
        public float anstyle;
        public string imgtext;
        public Image dummyimage;
        public bool borderflag;
        public Color chldbrdrclr = Color.Black;
        public int chldbrdrwd = 4;
        public DashStyle chlddash = DashStyle.Solid;
        public int stddisc1 = 40, stddisc2 = 80, mindisc1 = 60, mindisc2 = 120;
        public Size sze;
        public bool graphicstatus;
        public bool grid;
        public Color gridcolor = Color.Gray;
        public int gridsize = 20;

        public bool watermarkcheck;
        public string watermarktext = "";
        public string watermarkpath = "";
        public Font watermarkfont = new Font("Ariel", 12f, FontStyle.Regular);
        public Image watermarkimage;
        public string watermarkposition = "Center";
        public Color watermrkclr = Color.Black;
        public int watermarkopacity = 255;

        public bool Brush;
        public bool pencilflag;
        public Color CurrentColour;
        public int CurrentWidth;
        public int ShapeNum;
        public int pencilshapecount;
        public int eraserwidth;
        public object DrawingShapes;

        public int id, nameid;
        public string retshape;
        public string wingfont, wingfonttype;
        public Font wingfont1;
        public Rectangle nwrec;
        private SolidBrush b;
        private LinearGradientBrush b1;
        private TextureBrush tBrush;

        public Child1()
        {
            // Builds both menus and hooks Load, Paint and MouseClick, so the face answers no input
            // until this has run.
            InitializeComponent();
        }

        /// <summary>
        /// Layout of both menus and of the face stays suspended while the items are added and is
        /// resumed at the end. Both Paste items start disabled. Each handler is bound here by name,
        /// so renaming a handler means changing it here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.Cut = new ToolStripMenuItem();
            this.Copy = new ToolStripMenuItem();
            this.Paste = new ToolStripMenuItem();
            this.Delete = new ToolStripMenuItem();
            this.BringToFront = new ToolStripMenuItem();
            this.SendToBack = new ToolStripMenuItem();
            this.lck = new ToolStripMenuItem();
            this.unlck = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip();
            this.pastetoolStripMenuItem1 = new ToolStripMenuItem();
            this.shapeToolStripMenuItem = new ToolStripMenuItem();
            this.rectangleToolStripMenuItem = new ToolStripMenuItem();
            this.roundedRectangleToolStripMenuItem = new ToolStripMenuItem();
            this.ellipseToolStripMenuItem = new ToolStripMenuItem();
            this.standardSize120120ToolStripMenuItem = new ToolStripMenuItem();
            this.miniSize8080ToolStripMenuItem = new ToolStripMenuItem();
            this.SelectBackground = new ToolStripMenuItem();
            this.Export = new ToolStripMenuItem();
            this.Properties = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.Cut,
            this.Copy,
            this.Paste,
            this.Delete,
            this.BringToFront,
            this.SendToBack,
            this.lck,
            this.unlck});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.Cut.Name = "Cut";
            this.Cut.Text = "Cut";
            this.Cut.Click += new EventHandler(this.Cut_Click);
            this.Copy.Name = "Copy";
            this.Copy.Text = "Copy";
            this.Copy.Click += new EventHandler(this.Copy_Click);
            this.Paste.Name = "Paste";
            this.Paste.Text = "Paste";
            this.Paste.Enabled = false;
            this.Paste.Click += new EventHandler(this.Paste_Click);
            this.Delete.Name = "Delete";
            this.Delete.Text = "Delete";
            this.Delete.Click += new EventHandler(this.Delete_Click);
            this.BringToFront.Name = "BringToFront";
            this.BringToFront.Text = "Bring To Front";
            this.BringToFront.Click += new EventHandler(this.BringToFront_Click);
            this.SendToBack.Name = "SendToBack";
            this.SendToBack.Text = "Send To Back";
            this.SendToBack.Click += new EventHandler(this.SendToBack_Click);
            this.lck.Name = "lck";
            this.lck.Text = "Lock";
            this.lck.Click += new EventHandler(this.lck_Click);
            this.unlck.Name = "unlck";
            this.unlck.Text = "Unlock";
            this.unlck.Click += new EventHandler(this.unlck_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.pastetoolStripMenuItem1,
            this.shapeToolStripMenuItem,
            this.SelectBackground,
            this.Export,
            this.Properties});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.pastetoolStripMenuItem1.Name = "pastetoolStripMenuItem1";
            this.pastetoolStripMenuItem1.Text = "Paste";
            this.pastetoolStripMenuItem1.Enabled = false;
            this.pastetoolStripMenuItem1.Click += new EventHandler(this.pastetoolStripMenuItem1_Click);
            this.shapeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.rectangleToolStripMenuItem,
            this.roundedRectangleToolStripMenuItem,
            this.ellipseToolStripMenuItem,
            this.standardSize120120ToolStripMenuItem,
            this.miniSize8080ToolStripMenuItem});
            this.shapeToolStripMenuItem.Name = "shapeToolStripMenuItem";
            this.shapeToolStripMenuItem.Text = "Shape";
            this.rectangleToolStripMenuItem.Name = "rectangleToolStripMenuItem";
            this.rectangleToolStripMenuItem.Text = "Rectangle";
            this.rectangleToolStripMenuItem.Click += new EventHandler(this.rectangleToolStripMenuItem_Click);
            this.roundedRectangleToolStripMenuItem.Name = "roundedRectangleToolStripMenuItem";
            this.roundedRectangleToolStripMenuItem.Text = "Rounded Rectangle";
            this.roundedRectangleToolStripMenuItem.Click += new EventHandler(this.roundedRectangleToolStripMenuItem_Click);
            this.ellipseToolStripMenuItem.Name = "ellipseToolStripMenuItem";
            this.ellipseToolStripMenuItem.Text = "Ellipse";
            this.ellipseToolStripMenuItem.Click += new EventHandler(this.ellipseToolStripMenuItem_Click);
            this.standardSize120120ToolStripMenuItem.Name = "standardSize120120ToolStripMenuItem";
            this.standardSize120120ToolStripMenuItem.Text = "Standard Size (120 * 120)";
            this.standardSize120120ToolStripMenuItem.Click += new EventHandler(this.standardSize120120ToolStripMenuItem_Click);
            this.miniSize8080ToolStripMenuItem.Name = "miniSize8080ToolStripMenuItem";
            this.miniSize8080ToolStripMenuItem.Text = "Mini Size (80 * 80)";
            this.miniSize8080ToolStripMenuItem.Click += new EventHandler(this.miniSize8080ToolStripMenuItem_Click);
            this.SelectBackground.Name = "SelectBackground";
            this.SelectBackground.Text = "Select Background";
            this.SelectBackground.Click += new EventHandler(this.SelectBackground_Click);
            this.Export.Name = "Export";
            this.Export.Text = "Export";
            this.Export.Click += new EventHandler(this.Export_Click);
            this.Properties.Name = "Properties";
            this.Properties.Text = "Properties";
            this.Properties.Click += new EventHandler(this.Properties_Click);
            // 
            // Child1
            // 
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "Child1";
            this.Size = new Size(359, 454);
            this.Load += new EventHandler(this.Child1_Load);
            this.Paint += new PaintEventHandler(this.Child1_Paint);
            this.MouseClick += new MouseEventHandler(this.Child1_MouseClick);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The zoom factor (1 = 100%) that CenterDrawingArea sizes the face with.
        /// </summary>
        public float Zoom
        {
            get { return zoomper; }
        }

        /// <summary>
        /// The zoom text shown when the design is saved; the saved element sizes belong to it.
        /// </summary>
        public string currentzoom
        {
            // Read from the main form's zoom box on every call, so it follows that box and not
            // zoomper.
            get { return MainForm.mainfrm.tZoom.Text; }
        }

        /// <summary>
        /// Takes an image chosen from disk as this face's background. s is the image fill ("" is
        /// stretched) and l the file path shown in the background dialog. The face keeps its own
        /// copies, as the caller may dispose i when the next image is chosen; the preset swatches
        /// are built from it.
        /// </summary>
        public void getdesktopimg(Image i, string s, string l)
        {
            if (i == null)
            {
                return;
            }
            // new Bitmap(i) makes a new bitmap from i each time, so dskimg and dummyimage are two
            // separate objects and a change to one does not show in the other.
            dskimg = new Bitmap(i);
            dummyimage = new Bitmap(i);
            imgfiller = s;
            imgtext = l;
            ctype = "Image";
            // Called only after dskimg and the fill fields are set, because the swatches are built
            // from the new image.
            MainForm.mainfrm.presetswatches(this);
            this.Invalidate();
        }

        /// <summary>
        /// Restores this face's page settings from the records of a design file.
        /// </summary>
        public void retchildrecord1(Template1 t, bool b, string f)
        {
            // Each record overwrites every field listed, so with several records the last one
            // wins. With none, the face keeps its current values and is still re-centred below.
            foreach (input i in t)
            {
                sze = i.sze;
                clr = i.clr;
                clrg = i.clrg;
                style = i.style;
                dskimg = i.dskimg;
                gtshpe = i.gtshpe;
                ctype = i.ctype;
                anstyle = i.anstyle;
                imgfiller = i.imgfiller;
                chldbrdrclr = i.chldbrdrclr;
                chldbrdrwd = i.chldbrdrwd;
                chlddash = i.chlddash;
                ft = i.fitwindwsize;
                stddisc1 = i.stddisc1;
                stddisc2 = i.stddisc2;
                mindisc1 = i.mindisc1;
                mindisc2 = i.mindisc2;
                brightness = i.brightness;
                contrast = i.contrast;
                gamma = i.gamma;
                hue = i.hue;
                dummyimage = i.dummyimage;
                gridcolor = i.gridcolor;
                watermrkclr = i.watermrkclr;
                watermarkfont = i.watermarkfont;
                watermarktext = i.watermarktext;
                watermarkposition = i.watermarkposition;
                watermarkopacity = i.watermarkopacity;
                // The watermark check is not read from the record; it is set whenever the restored
                // watermark text is non-empty.
                watermarkcheck = watermarktext != "";
                CurrentColour = i.CurrentColour;
                ShapeNum = i.ShapeNum;
                pencilshapecount = i.pencilshapecount;
                ht = i.ht;
                wd = i.wd;
                borderflag = i.borderflag;
                imgtext = i.imgtext;
                eraserwidth = i.eraserwidth;
                gridsize = i.gridsize;
            }
            // Taken after the loop so the double copies match the restored sizes.
            wd1 = wd;
            ht1 = ht;
            // ft is a percentage: 150 gives a zoomper of 1.5. Dividing by 100f keeps the fraction,
            // where integer division would give 1.
            zoomper = ft / 100f;
            // Runs last, once every size and zoom field holds its restored value.
            CenterDrawingArea(zoomper);
        }

        /// <summary>
        /// A click on an element selects it on this face; a right click opens the element menu.
        /// The face takes the keys for its shortcuts here and after each element dialog, since under
        /// Mono the focus comes back to no control when a dialog or message box closes.
        /// </summary>
        public void click(object sender, MouseEventArgs e)
        {
            // The cast throws InvalidCastException if the handler is attached to anything that is
            // not a UserControl2.
            selectcontrol = (UserControl2)sender;
            controlflag = true;
            enable();
            Focus();
            if (e.Button == MouseButtons.Right)
            {
                // Cursor.Position is in screen coordinates, which is what Show expects, so the
                // menu opens at the pointer.
                contextMenuStrip1.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Double click on a shape, symbol, word art or (line_click) a line: opens the tools
        /// properties for it.
        /// </summary>
        public void usercontrol_click(object sender, MouseEventArgs e)
        {
            selectcontrol = (UserControl2)sender;
            controlflag = true;
            // ShowDialog blocks until the dialog closes; selectcontrol is set before it opens so
            // the dialog sees the clicked element.
            ToolsProperties.toolsfrm.ShowDialog();
            Focus();
        }

        public void line_click(object sender, MouseEventArgs e)
        {
            usercontrol_click(sender, e);
        }

        /// <summary>
        /// Double click on a signature: it is drawn as an image, so it opens the picture properties.
        /// </summary>
        public void signature_click(object sender, MouseEventArgs e)
        {
            control_click(sender, e);
        }

        /// <summary>
        /// Double click on a barcode: opens the barcode editor.
        /// </summary>
        public void img_click(object sender, EventArgs e)
        {
            selectcontrol = (UserControl2)sender;
            controlflag = true;
            TestApp.test.ShowDialog();
            Focus();
        }

        /// <summary>
        /// Double click on a text label: opens the text properties.
        /// </summary>
        public void text_click(object sender, EventArgs e)
        {
            selectcontrol = (UserControl2)sender;
            controlflag = true;
            WordArtPro.wordprofrm.ShowDialog();
            Focus();
        }

        /// <summary>
        /// Double click on a picture: opens the picture properties.
        /// </summary>
        public void control_click(object sender, EventArgs e)
        {
            selectcontrol = (UserControl2)sender;
            controlflag = true;
            pictureproperty.picturefrm.ShowDialog();
            Focus();
        }
    }
}
