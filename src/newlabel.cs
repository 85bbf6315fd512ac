/*
 * Shows the opening page of the new-label wizard as one shared instance. Back and Cancel call
 * Close, which the FormClosing handler turns into a hide after re-enabling the main window's
 * controls. Next hides the page without going through that handler and brings the size page up on
 * top.
 */
namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // First step of the new label wizard; Next goes on to the name and size (labelnamesize).
    // Closing only hides it, so this one instance is reused.
    public class newlabel : Form
    {
        public static newlabel nwlblfrm = new newlabel();
        public bool buttonvisible;
        public Button button2;
        private Button button3;
        private Button button4;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;

        public newlabel()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.panel2 = new Panel();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel1.BackgroundImage = Properties.Resources.eltetix_st;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(608, 50);
            this.panel1.TabIndex = 0;
            this.panel3.BackgroundImage = Properties.Resources.eltetix;
            this.panel3.BackgroundImageLayout = ImageLayout.None;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(190, 50);
            this.panel3.TabIndex = 0;
            this.panel4.BackgroundImage = Properties.Resources.eltetix_nam;
            this.panel4.Location = new Point(217, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(354, 50);
            this.panel4.TabIndex = 1;
            this.label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(72, 116);
            this.label1.Name = "label1";
            this.label1.Size = new Size(416, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Create A New Label";
            this.label2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(72, 155);
            this.label2.Name = "label2";
            this.label2.Size = new Size(416, 64);
            this.label2.TabIndex = 2;
            this.label2.Text = "This wizard starts a new card design. Click Next to give the label a name and size, then choose how the card folds.";
            this.panel2.BackColor = Color.LightSteelBlue;
            this.panel2.BackgroundImage = Properties.Resources.eltetix_st;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Location = new Point(-1, 349);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(612, 49);
            this.panel2.TabIndex = 3;
            this.button4.Location = new Point(495, 11);
            this.button4.Name = "button4";
            this.button4.Size = new Size(90, 28);
            this.button4.TabIndex = 3;
            this.button4.Text = "Cancel";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button3.Location = new Point(399, 11);
            this.button3.Name = "button3";
            this.button3.Size = new Size(90, 28);
            this.button3.TabIndex = 0;
            this.button3.Text = "Next";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button2.Location = new Point(303, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 28);
            this.button2.TabIndex = 2;
            this.button2.Text = "Back";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(607, 395);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "newlabel";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "New Label";
            this.FormClosing += new FormClosingEventHandler(this.newlabel_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Hidden rather than closed, so the main window stays disabled while the wizard runs.
            this.Hide();
            labelnamesize.lblsizefrm.TopMost = true;
            labelnamesize.lblsizefrm.Show();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Close is cancelled in newlabel_FormClosing, so execution carries on here and the
            // main window's panel1 is hidden after its controls are re-enabled.
            this.Close();
            MainForm.mainfrm.panel1.Visible = false;
        }

        private void newlabel_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            MainForm.mainfrm.enableControls();
            this.Hide();
        }
    }
}
