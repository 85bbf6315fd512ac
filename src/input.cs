namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    // The page settings of one card face (background, border, discs, grid, image effects, watermark) as saved in a design file.
    [Serializable]
    public class input
    {
        public Size sze;
        public Point maxsize;
        public Color clr;
        public Color clrg;
        public HatchStyle style;
        public Image dskimg;
        public string gtshpe;
        public string ctype;
        public float anstyle;
        public string imgfiller;
        public int frmval;
        public Color chldbrdrclr;
        public int chldbrdrwd;
        public DashStyle chlddash;
        public int fitwindwsize;
        public int currentsize;
        public int stddisc1;
        public int stddisc2;
        public int mindisc1;
        public int mindisc2;
        public bool gridview;
        public string gridtype;
        public int brightness;
        public int contrast;
        public int gamma;
        public int hue;
        public Image dummyimage;
        public Color gridcolor;
        public Color watermrkclr;
        public Font watermarkfont;
        public string watermarktext;
        public string watermarkposition;
        public int watermarkopacity;
        public Color CurrentColour;
        public int ShapeNum;
        public int pencilshapecount;
        public int ht;
        public int wd;
        public bool borderflag;
        public string imgtext;
        public bool chkbox1;
        public bool chkbox2;
        public int eraserwidth;
        public int gridsize;

        public input(Size sze, Point maxsize, Color clr, Color clrg, HatchStyle style, Image dskimg, string gtshpe,
            string ctype, float anstyle, string imgfiller, int frmval, Color chldbrdrclr, int chldbrdrwd, DashStyle chlddash,
            int fitwindwsize, int currentsize, int stddisc1, int stddisc2, int mindisc1, int mindisc2, bool gridview,
            string gridtype, int brightness, int contrast, int gamma, int hue, Image dummyimage, Color gridcolor,
            Color watermrkclr, Font watermarkfont, string watermarktext, string watermarkposition, int watermarkopacity, Color CurrentColour, int ShapeNum,
            int pencilshapecount, int ht, int wd, bool borderflag, string imgtext, bool chkbox1, bool chkbox2,
            int eraserwidth, int gridsize)
        {
            this.sze = sze;
            this.maxsize = maxsize;
            this.clr = clr;
            this.clrg = clrg;
            this.style = style;
            this.dskimg = dskimg;
            this.gtshpe = gtshpe;
            this.ctype = ctype;
            this.anstyle = anstyle;
            this.imgfiller = imgfiller;
            this.frmval = frmval;
            this.chldbrdrclr = chldbrdrclr;
            this.chldbrdrwd = chldbrdrwd;
            this.chlddash = chlddash;
            this.fitwindwsize = fitwindwsize;
            this.currentsize = currentsize;
            this.stddisc1 = stddisc1;
            this.stddisc2 = stddisc2;
            this.mindisc1 = mindisc1;
            this.mindisc2 = mindisc2;
            this.gridview = gridview;
            this.gridtype = gridtype;
            this.brightness = brightness;
            this.contrast = contrast;
            this.gamma = gamma;
            this.hue = hue;
            this.dummyimage = dummyimage;
            this.gridcolor = gridcolor;
            this.watermrkclr = watermrkclr;
            this.watermarkfont = watermarkfont;
            this.watermarktext = watermarktext;
            this.watermarkposition = watermarkposition;
            this.watermarkopacity = watermarkopacity;
            this.CurrentColour = CurrentColour;
            this.ShapeNum = ShapeNum;
            this.pencilshapecount = pencilshapecount;
            this.ht = ht;
            this.wd = wd;
            this.borderflag = borderflag;
            this.imgtext = imgtext;
            this.chkbox1 = chkbox1;
            this.chkbox2 = chkbox2;
            this.eraserwidth = eraserwidth;
            this.gridsize = gridsize;
        }
    }
}
