namespace ZalviLin.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // Star element; the canvas paints it as a five-pointed star in its bounds.
    public class UserControl_star : UserControl2
    {
        public UserControl_star()
        {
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
            // UserControl_star
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControl_star";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
