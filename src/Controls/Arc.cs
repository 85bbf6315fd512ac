namespace ZalviLin.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // Arc element; the canvas strokes the arc from arcstartangle over arcsweepangle.
    public class Arc : UserControl2
    {
        public Arc()
        {
            arcstartangle = 180;
            arcsweepangle = 180;
            this.InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, true);
            BackColor = Color.Transparent;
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
            // Arc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Arc";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
