namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // Barcode settings shared by every printed barcode: whether its label text is drawn.
    public class TestApp : Form
    {
        public static TestApp test = new TestApp();
        public CheckBox chkGenerateLabel;

        public TestApp()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chkGenerateLabel = new CheckBox();
            this.SuspendLayout();
            this.chkGenerateLabel.AutoSize = true;
            this.chkGenerateLabel.Checked = true;
            this.chkGenerateLabel.CheckState = CheckState.Checked;
            this.chkGenerateLabel.Location = new Point(12, 12);
            this.chkGenerateLabel.Name = "chkGenerateLabel";
            this.chkGenerateLabel.Size = new Size(95, 17);
            this.chkGenerateLabel.TabIndex = 0;
            this.chkGenerateLabel.Text = "Generate Label";
            this.chkGenerateLabel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(200, 45);
            this.Controls.Add(this.chkGenerateLabel);
            this.Name = "TestApp";
            this.Text = "Barcode";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
