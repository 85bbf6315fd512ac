namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // Last step of the new label wizard: how the card folds, which decides its faces
    // (front only; front and inside left; all four) through toolStripButton64 to 67.
    public class foldtype : Form
    {
        /// <summary>
        /// One shared instance, reused each time the wizard reaches this step.
        /// </summary>
        public static foldtype foldtypefrm = new foldtype();
        private Button button2;
        private Button button3;
        private Button button4;
        private GroupBox groupBox1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;

        public foldtype()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(300, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Card Fold Type";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(20, 25);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(160, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Single Card (Front)";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(20, 52);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(230, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Folded Card (Front, Inside Left)";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(20, 79);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(230, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Tent Card (Front, Inside, Back)";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.button2.Location = new Point(30, 135);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 28);
            this.button2.TabIndex = 2;
            this.button2.Text = "Back";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(126, 135);
            this.button3.Name = "button3";
            this.button3.Size = new Size(90, 28);
            this.button3.TabIndex = 1;
            this.button3.Text = "Finish";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.DialogResult = DialogResult.Cancel;
            this.button4.Location = new Point(222, 135);
            this.button4.Name = "button4";
            this.button4.Size = new Size(90, 28);
            this.button4.TabIndex = 3;
            this.button4.Text = "Cancel";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.AcceptButton = this.button3;
            this.CancelButton = this.button4;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 175);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "foldtype";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Card Fold Type";
            this.FormClosed += new FormClosedEventHandler(this.foldtype_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Back returns to the size step.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
            labelnamesize.lblsizefrm.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Single enables only 64, folded enables 64 and 65, and tent enables all four.
            MainForm.mainfrm.toolStripButton64.Enabled = true;
            MainForm.mainfrm.toolStripButton65.Enabled = !this.radioButton1.Checked;
            MainForm.mainfrm.toolStripButton66.Enabled = this.radioButton3.Checked;
            MainForm.mainfrm.toolStripButton67.Enabled = this.radioButton3.Checked;
            this.Close();
            // Each face is drawn at the size chosen in labelnamesize.
            foreach (Child1 face in new Child1[] { Child1.child, Child2.child2, Child3.child3, Child4.child4 })
            {
                // All four faces are set up, even those whose buttons stay disabled.
                face.wd1 = face.wd;
                face.ht1 = face.ht;
                face.CenterDrawingArea(face.zoomper);
            }
            MainForm.mainfrm.panel1.Visible = true;
            MainForm.mainfrm.fronttool();
            MainForm.mainfrm._enable = true;
            MainForm.mainfrm.enableControls();
        }

        private void foldtype_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Let go of the owning wizard form; under Mono a form still owned at exit fails in its finalizer.
            this.Owner = null;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
            // Cancelling at this step hides the drawing panel, so no half-made label is shown.
            MainForm.mainfrm.panel1.Visible = false;
        }
    }
}
