/*
 * Base control for every card element: it keeps the public fields and properties that the parent
 * canvas reads when it paints the element, and it draws nothing of its own. At paint time it asks
 * its parent to paint the area under its bounds into an off-screen bitmap and copies that area
 * onto itself. It subscribes to the Paint event of whichever control is its parent, so each
 * repaint of the canvas queues a repaint of the element. A static flag, shared by all elements,
 * stops the canvas painting started by an element's own OnPaint from invalidating the elements
 * again.
 */
namespace ZalviLin.Controls
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    // Base of every card element: a transparent control holding the properties the canvas
    // (Child1) paints it with.
    public class UserControl2 : UserControl
    {
        public int ID;
        public bool enable = true;
        public bool Control;
        public string _controlname;
        public string _wordtext;
        public string _wingfonttext;
        public string _wingfontname;

        // shapes and symbols
        public Color _color = Color.Black;
        public int _borderwidth;
        public DashStyle _dashstyle;
        public int _gradientangle;
        public Color color1;
        public Color color2;
        public int transparency = 255;
        public int rotate;
        public string hatchstyle = "None";
        public HatchStyle Hatch;
        public bool toolbordercheck;
        public bool shadowcheck;
        public int shdwangle1;
        public int shdwangle2;
        public int dupshdw1;
        public int dupshdw2;
        public Color shdwcolr;
        public int arcstartangle;
        public int arcsweepangle;

        // text
        public string text;
        public Font tfont = new Font("Microsoft Sans Serif", 8.25F);
        public Font duptxtfont;
        public Color forcolor1;
        public Color forcolor2;
        public Color backcolor1;
        public Color backcolor2;
        public int forangle;
        public int backangle;
        public int RotationAngle1;
        public string textOrientation = "Rotate";
        public string Forcolorstyle;
        public string Backcolorstyle;
        public bool Bordercheck;
        public Color Bordercolor1;
        public int Borderwidth1;
        public DashStyle Borderstyle1;
        public string stringalign;
        public bool txtautochk;
        public bool txtshrink;

        // pictures
        public Image img;
        public Image image;
        public string imgpath;
        public int Brightness;
        public int Contrast;
        public int Gamma;
        public int Hue;
        public bool gray;
        public bool invert;
        public bool flipvertical;
        public bool fliphorizontal;
        public bool Picturebordercheck;

        // barcodes
        public DataTable _bardata;
        public string baralign;
        public string barlblloc;
        public string barsource;
        public string bardataset;
        public string barencode;
        public string barrotate;
        public int barcount;
        public bool barchk;
        public Size barsize;

        // lines and signatures
        public Color linecolor;
        public LineCap startcap;
        public LineCap endcap;
        public string linedirection;
        public Point linepoint1;
        public Point linepoint2;
        public object pencilshape;

        /// <summary>
        /// Static, so it is shared by every element. While one element has the canvas paint into
        /// its bitmap, the canvas raises Paint for all its subscribed elements, and this flag makes
        /// each of them ignore it. Without it, every copy would queue new repaints with no end.
        /// </summary>
        private static bool paintingcanvas;
        /// <summary>
        /// The parent whose Paint event this element is subscribed to. It is kept so the handler
        /// can be removed from that parent when the element moves to another parent or is taken off
        /// one.
        /// </summary>
        private Control canvas;

        public UserControl2()
        {
            this.InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Opaque stops the framework painting a background, which together with the
            // transparent extended style leaves the canvas under the element visible.
            SetStyle(ControlStyles.Opaque, true);
            // An element takes no keyboard focus: under Mono a focused element that is taken off its
            // face (Delete, Cut, Undo) would keep it, and the main window's shortcut keys would go nowhere.
            SetStyle(ControlStyles.Selectable, false);
            // WinForms rejects a transparent BackColor unless SupportsTransparentBackColor is
            // already set, so this line must come after that SetStyle call.
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Adds the transparent extended style (0x20) to the window and clears WS_CLIPCHILDREN, so
        /// the element's painting is not clipped around any child windows it has.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_CLIPCHILDREN = 0x02000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;//WS_EX_TRANSPARENT
                cp.Style &= ~WS_CLIPCHILDREN;
                return cp;
            }
        }

        public string controlname
        {
            get { return _controlname; }
            set { _controlname = value; }
        }

        public string Wordtext
        {
            get { return _wordtext; }
            set { _wordtext = value; }
        }

        public string Wingfonttext
        {
            get { return _wingfonttext; }
            set { _wingfonttext = value; }
        }

        public string Wingfontname
        {
            get { return _wingfontname; }
            set { _wingfontname = value; }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public int Borderwidth
        {
            get { return _borderwidth; }
            set { _borderwidth = value; }
        }

        public DashStyle Dashstyle
        {
            get { return _dashstyle; }
            set { _dashstyle = value; }
        }

        public int gradientrotate
        {
            get { return _gradientangle; }
            set { _gradientangle = value; }
        }

        public string Text1
        {
            get { return text; }
            set { text = value; }
        }

        public Font textfont
        {
            get { return tfont; }
            set { tfont = value; }
        }

        public string TextOrientation
        {
            get { return textOrientation; }
            set { textOrientation = value; }
        }

        public DataTable bardata
        {
            get { return _bardata; }
            set { _bardata = value; }
        }

        // The canvas paints the elements. Mono ignores WS_EX_TRANSPARENT and keeps the element's
        // window over the canvas, so the element copies what the canvas paints under it, and
        // repaints whenever the canvas does.
        protected override void OnPaint(PaintEventArgs e)
        {
            // Width and height are checked because a Bitmap of zero width or height throws. An
            // element with no parent only raises its own Paint event through base.OnPaint.
            if (Parent != null && Parent.Width > 0 && Parent.Height > 0)
            {
                // The bitmap is as large as the whole parent, so Bounds, which is in parent
                // coordinates, can be used in it unchanged.
                using (Bitmap bmp = new Bitmap(Parent.Width, Parent.Height))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The parent's paint code draws only the part under this element. For example,
                    // an element at (100, 50) sized 40x20 gets only that 40x20 rectangle drawn.
                    g.SetClip(Bounds);
                    PaintEventArgs pe = new PaintEventArgs(g, Bounds);
                    // Set before the canvas paints so that the Paint event it raises is ignored by
                    // the canvas_Paint handler of every element.
                    paintingcanvas = true;
                    try
                    {
                        // The background is painted first and the canvas's own painting goes on
                        // top of it, so the canvas's drawing of this element ends up in the copy.
                        InvokePaintBackground(Parent, pe);
                        InvokePaint(Parent, pe);
                    }
                    finally
                    {
                        // Cleared in finally, so an exception from the canvas's paint code can't
                        // leave the flag set. A flag left set would make every element ignore all
                        // later canvas repaints.
                        paintingcanvas = false;
                    }
                    // Maps the Bounds rectangle of the bitmap onto (0, 0, Width, Height) of the
                    // element pixel for pixel. In the example above, the source (100, 50, 40, 20)
                    // lands on (0, 0, 40, 20).
                    e.Graphics.DrawImage(bmp, new Rectangle(0, 0, Width, Height), Bounds, GraphicsUnit.Pixel);
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Runs on every parent change, including removal, when Parent is null.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (canvas != null)
            {
                // The handler is removed from the old parent first. Otherwise an element that was
                // moved would still be invalidated by the old parent's repaints, and the old
                // parent would keep a reference to it.
                canvas.Paint -= new PaintEventHandler(canvas_Paint);
            }
            canvas = Parent;
            if (canvas != null)
            {
                canvas.Paint += new PaintEventHandler(canvas_Paint);
            }
            base.OnParentChanged(e);
        }

        /// <summary>
        /// Invalidate only queues a repaint, so the copy is refreshed after the canvas has finished
        /// painting rather than during it.
        /// </summary>
        private void canvas_Paint(object sender, PaintEventArgs e)
        {
            if (!paintingcanvas)
            {
                Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControl2";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
