/*
 * Holds one card element's full state as a flat record of public fields, filled in a single
 * constructor call. The constructor only copies each argument into the field of the same name,
 * with no checks and no defaults, so every field ends up exactly as passed, nulls included.
 * Colors, points, enums and numbers are held as their own copies. Images, fonts, the data table
 * and the pencil object are references shared with whoever passed them in.
 */
namespace ZalviLin
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    // The saved state of one card element: an undo/redo step (frmval tells what the step was) or an element of a design file.
    [Serializable]
    public class Classinputstore
    {
        /// <summary>
        /// ControlImage and Image are two separate image slots, each holding only the reference
        /// passed in. If the caller later disposes that image, this record can no longer draw from
        /// it.
        /// </summary>
        public Image ControlImage;
        public string Name;
        public Color BackColor;
        public string WordText;
        public int Width;
        public int Height;
        public Point Loc;
        /// <summary>
        /// Font, font and duptxtfont are three independent Font slots. Font and font differ only by
        /// case, so check which one a caller means before changing it.
        /// </summary>
        public Font Font;
        public string fonttext;
        public string fonttype;
        public Color Color;
        /// <summary>
        /// borwidth/borstyle and borderwidth/borderstyle/bordercolor are separate sets of border
        /// values, and each is stored exactly as given.
        /// </summary>
        public int borwidth;
        public DashStyle borstyle;
        public Color tbcolor1;
        public Color tbcolor2;
        public int transparency;
        public int trotateangle;
        /// <summary>
        /// The hatch is kept twice: as text in hatchstyle and as the HatchStyle value in hatch.
        /// Nothing here checks that the two agree.
        /// </summary>
        public string hatchstyle;
        public HatchStyle hatch;
        public int grayangle;
        public Color fcolor1;
        public Color fcolor2;
        public Color bcolor1;
        public Color bcolor2;
        public int fangle;
        public int bangle;
        public int rotateangle;
        public string text;
        public Font font;
        public Color bordercolor;
        public int borderwidth;
        public DashStyle borderstyle;
        public int frmval;
        public string Forstyle;
        public string Backstyle;
        public bool bordercheck;
        public bool controlstatus;
        public string Imagepath;
        public Image Image;
        public int Id;
        public int bright;
        public int gamma;
        public int contrast;
        public int hue;
        public bool gray;
        public bool invert;
        public bool flipvertical;
        public bool fliphorizontal;
        public bool picturecheck;
        public string baralign;
        public string barlblloc;
        public string barsource;
        public string bardataset;
        public string barencode;
        public string barrotate;
        public bool Enable;
        public LineCap startcap;
        public LineCap endcap;
        public string linedir;
        public Point linepoint1;
        public Point linepoint2;
        public Color linecolor;
        /// <summary>
        /// bartable refers to the caller's DataTable rather than a copy, so later edits to that
        /// table also show in this stored record.
        /// </summary>
        public DataTable bartable;
        public int barcount;
        public bool shdwcheck;
        public int shdwangle1;
        public int shdwangle2;
        public Color shdwclr;
        public string textrotatetype;
        public bool ctrlbordrchk;
        public string textalign;
        public bool textautochk;
        /// <summary>
        /// For an Arc these hold its start and sweep; a newly created Arc sets both to 180.
        /// </summary>
        public int arcstartangle;
        public int arcsweepangle;
        public bool toolbordrchk;
        public string stringalign;
        public bool wrap;
        public bool shrink;
        public int dupshdwangle1;
        public int dupshdwangle2;
        public bool barcodechk;
        /// <summary>
        /// Typed object, so any value fits at compile time. Because the class is marked
        /// Serializable, whatever this holds must itself be serializable, or writing the record
        /// throws.
        /// </summary>
        public object pencilshapes;
        public Font duptxtfont;

        /// <summary>
        /// Parameters follow the field order one to one and are positional. Many neighbours share a
        /// type (fangle, bangle and rotateangle; fcolor1 through bcolor2), so a swapped argument
        /// compiles and lands in the wrong field with no error. Named arguments at the call site
        /// make the mapping visible.
        /// </summary>
        public Classinputstore(Image ControlImage, string Name, Color BackColor, string WordText, int Width, int Height, Point Loc,
            Font Font, string fonttext, string fonttype, Color Color, int borwidth, DashStyle borstyle, Color tbcolor1,
            Color tbcolor2, int transparency, int trotateangle, string hatchstyle, HatchStyle hatch, int grayangle, Color fcolor1,
            Color fcolor2, Color bcolor1, Color bcolor2, int fangle, int bangle, int rotateangle, string text,
            Font font, Color bordercolor, int borderwidth, DashStyle borderstyle, int frmval, string Forstyle, string Backstyle,
            bool bordercheck, bool controlstatus, string Imagepath, Image Image, int Id, int bright, int gamma,
            int contrast, int hue, bool gray, bool invert, bool flipvertical, bool fliphorizontal, bool picturecheck,
            string baralign, string barlblloc, string barsource, string bardataset, string barencode, string barrotate, bool Enable,
            LineCap startcap, LineCap endcap, string linedir, Point linepoint1, Point linepoint2, Color linecolor, DataTable bartable,
            int barcount, bool shdwcheck, int shdwangle1, int shdwangle2, Color shdwclr, string textrotatetype, bool ctrlbordrchk,
            string textalign, bool textautochk, int arcstartangle, int arcsweepangle, bool toolbordrchk, string stringalign, bool wrap,
            bool shrink, int dupshdwangle1, int dupshdwangle2, bool barcodechk, object pencilshapes, Font duptxtfont)
        {
            // Each parameter hides the field of the same name, so the this. prefix is what sends
            // the value to the field instead of assigning the parameter to itself.
            this.ControlImage = ControlImage;
            this.Name = Name;
            this.BackColor = BackColor;
            this.WordText = WordText;
            this.Width = Width;
            this.Height = Height;
            this.Loc = Loc;
            this.Font = Font;
            this.fonttext = fonttext;
            this.fonttype = fonttype;
            this.Color = Color;
            this.borwidth = borwidth;
            this.borstyle = borstyle;
            this.tbcolor1 = tbcolor1;
            this.tbcolor2 = tbcolor2;
            this.transparency = transparency;
            this.trotateangle = trotateangle;
            this.hatchstyle = hatchstyle;
            this.hatch = hatch;
            this.grayangle = grayangle;
            this.fcolor1 = fcolor1;
            this.fcolor2 = fcolor2;
            this.bcolor1 = bcolor1;
            this.bcolor2 = bcolor2;
            this.fangle = fangle;
            this.bangle = bangle;
            this.rotateangle = rotateangle;
            this.text = text;
            this.font = font;
            this.bordercolor = bordercolor;
            this.borderwidth = borderwidth;
            this.borderstyle = borderstyle;
            this.frmval = frmval;
            this.Forstyle = Forstyle;
            this.Backstyle = Backstyle;
            this.bordercheck = bordercheck;
            this.controlstatus = controlstatus;
            this.Imagepath = Imagepath;
            this.Image = Image;
            this.Id = Id;
            this.bright = bright;
            this.gamma = gamma;
            this.contrast = contrast;
            this.hue = hue;
            this.gray = gray;
            this.invert = invert;
            this.flipvertical = flipvertical;
            this.fliphorizontal = fliphorizontal;
            this.picturecheck = picturecheck;
            this.baralign = baralign;
            this.barlblloc = barlblloc;
            this.barsource = barsource;
            this.bardataset = bardataset;
            this.barencode = barencode;
            this.barrotate = barrotate;
            this.Enable = Enable;
            this.startcap = startcap;
            this.endcap = endcap;
            this.linedir = linedir;
            this.linepoint1 = linepoint1;
            this.linepoint2 = linepoint2;
            this.linecolor = linecolor;
            this.bartable = bartable;
            this.barcount = barcount;
            this.shdwcheck = shdwcheck;
            this.shdwangle1 = shdwangle1;
            this.shdwangle2 = shdwangle2;
            this.shdwclr = shdwclr;
            this.textrotatetype = textrotatetype;
            this.ctrlbordrchk = ctrlbordrchk;
            this.textalign = textalign;
            this.textautochk = textautochk;
            this.arcstartangle = arcstartangle;
            this.arcsweepangle = arcsweepangle;
            this.toolbordrchk = toolbordrchk;
            this.stringalign = stringalign;
            this.wrap = wrap;
            this.shrink = shrink;
            this.dupshdwangle1 = dupshdwangle1;
            this.dupshdwangle2 = dupshdwangle2;
            this.barcodechk = barcodechk;
            this.pencilshapes = pencilshapes;
            this.duptxtfont = duptxtfont;
        }
    }
}
