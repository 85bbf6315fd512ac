namespace ZalviLin.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // Barcode element; the canvas draws its barcode image (img) stretched to its bounds.
    public class barcode : UserControl2
    {
        public static barcode bar = new barcode();

        public barcode()
        {
            bar = this;
            this.Name = "barcode";
            // The print size in millimetres, as Insert > Barcode gives it: designs and undo records
            // don't keep it, and a data-set barcode prints at that size.
            barsize = new Size(80, 50);
        }

        public string _baralign
        {
            get { return baralign; }
            set { baralign = value; }
        }

        public string _barlblloc
        {
            get { return barlblloc; }
            set { barlblloc = value; }
        }

        public string _barsource
        {
            get { return barsource; }
            set { barsource = value; }
        }

        public string _bardataset
        {
            get { return bardataset; }
            set { bardataset = value; }
        }

        public string _barencode
        {
            get { return barencode; }
            set { barencode = value; }
        }

        public string _barrotate
        {
            get { return barrotate; }
            set { barrotate = value; }
        }

        public int _barcount
        {
            get { return barcount; }
            set { barcount = value; }
        }

        public bool _bordercheck
        {
            get { return Bordercheck; }
            set { Bordercheck = value; }
        }

        public Color _color1
        {
            get { return color1; }
            set { color1 = value; }
        }

        public Color _color2
        {
            get { return color2; }
            set { color2 = value; }
        }

        public bool _control
        {
            get { return Control; }
            set { Control = value; }
        }
    }
}
