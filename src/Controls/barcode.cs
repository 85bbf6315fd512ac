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
            this.InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, true);
            BackColor = Color.Transparent;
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
            // barcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "barcode";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
