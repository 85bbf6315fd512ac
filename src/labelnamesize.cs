/*
 * Collects a name and a height and width in millimetres for a new label, then copies them into the
 * main window and the four child canvases before opening the fold-type dialog. The form lives as
 * one static instance, and every close is cancelled and turned into a hide, so the same object and
 * its entered values are reused each time it opens. Next copies the values everywhere, Back
 * returns to the new-label form, and Cancel hides the main window's panel and re-enables its
 * controls. The printer button fills the spinners from a paper size chosen in a page-setup dialog.
 */
namespace ZalviLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class labelnamesize : Form
    {
        /// <summary>
        /// Shared instance used by other forms; because FormClosing hides instead of closing, a
        /// close never disposes this object and its state survives between openings.
        /// </summary>
        public static labelnamesize lblsizefrm = new labelnamesize();
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private IContainer components = null;
        /// <summary>
        /// Set by Next to the height and width spinner values as strings.
        /// </summary>
        private string drpdwn1 = "";
        private string drpdwn2 = "";
        public NumericUpDown numericUpDown1;
        public NumericUpDown numericUpDown2;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        /// <summary>
        /// Paper size from the page-setup dialog, in hundredths of an inch, before conversion into
        /// heightMm and widthMm.
        /// </summary>
        private double paperHeight;
        private double paperWidth;
        private string paperMargins = "";
        private PageSetupDialog psd;
        private int heightMm;
        private int widthMm;
        /// <summary>
        /// Label name copied from the text box when Next succeeds.
        /// </summary>
        public string text = "";
        private TextBox textBox1;

        public labelnamesize()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a help file next to the executable; any exception from opening it is shown
                // in a message box instead of being thrown.
                Help.ShowHelp(this, Application.StartupPath + @"\chm.chm");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // FormClosing cancels this close, hides the form and re-enables the main window's
            // controls, and only then is the new-label form shown again.
            this.Close();
            // Sets the new-label form's button2 from its buttonvisible flag before showing that
            // form on top.
            if (newlabel.nwlblfrm.buttonvisible)
            {
                newlabel.nwlblfrm.button2.Visible = true;
            }
            else
            {
                newlabel.nwlblfrm.button2.Visible = false;
            }
            newlabel.nwlblfrm.TopMost = true;
            newlabel.nwlblfrm.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty name stops here with a prompt, and nothing is copied.
                if (this.textBox1.Text != "")
                {
                    this.drpdwn1 = Convert.ToString(this.numericUpDown1.Value);
                    this.drpdwn2 = Convert.ToString(this.numericUpDown2.Value);
                    this.text = this.textBox1.Text;
                    MainForm.mainfrm.Text = "ELTETIX Birthday Card Designer Software(Demo)(" + this.textBox1.Text + ")";
                    Child1.child.cardname = this.textBox1.Text;
                    // Passes height first, then width, to the main window's size1 before any of
                    // the other fields are set.
                    lsize method = new lsize(MainForm.mainfrm.size1);
                    method(this.numericUpDown1.Value, this.numericUpDown2.Value);
                    // Convert.ToInt32 on a decimal rounds to nearest with ties to even, so 100.50
                    // gives 100 and 101.50 gives 102.
                    MainForm.mainfrm.orignlht = Convert.ToInt32(this.numericUpDown1.Value);
                    MainForm.mainfrm.orignlwd = Convert.ToInt32(this.numericUpDown2.Value);
                    // Multiplies millimetres by 3.77 and rounds; the default width 80 gives 301.6,
                    // which is stored as 302.
                    int widthPixels = Convert.ToInt32(Convert.ToDouble(this.numericUpDown2.Value) * 3.77);
                    int heightPixels = Convert.ToInt32(Convert.ToDouble(this.numericUpDown1.Value) * 3.77);
                    MainForm.mainfrm.inchwd = widthPixels;
                    MainForm.mainfrm.inchht = heightPixels;
                    // Each of the four child canvases gets the same rounded millimetre size and
                    // the unrounded scaled size; a height of 100 gives ht 100 and height 377.0.
                    Child1.child.wd = Convert.ToInt32(this.numericUpDown2.Value);
                    Child1.child.ht = Convert.ToInt32(this.numericUpDown1.Value);
                    Child1.child.width = Convert.ToDouble(this.numericUpDown2.Value) * 3.77;
                    Child1.child.height = Convert.ToDouble(this.numericUpDown1.Value) * 3.77;
                    Child2.child2.wd = Convert.ToInt32(this.numericUpDown2.Value);
                    Child2.child2.ht = Convert.ToInt32(this.numericUpDown1.Value);
                    Child2.child2.width = Convert.ToDouble(this.numericUpDown2.Value) * 3.77;
                    Child2.child2.height = Convert.ToDouble(this.numericUpDown1.Value) * 3.77;
                    Child3.child3.wd = Convert.ToInt32(this.numericUpDown2.Value);
                    Child3.child3.ht = Convert.ToInt32(this.numericUpDown1.Value);
                    Child3.child3.width = Convert.ToDouble(this.numericUpDown2.Value) * 3.77;
                    Child3.child3.height = Convert.ToDouble(this.numericUpDown1.Value) * 3.77;
                    Child4.child4.wd = Convert.ToInt32(this.numericUpDown2.Value);
                    Child4.child4.ht = Convert.ToInt32(this.numericUpDown1.Value);
                    Child4.child4.width = Convert.ToDouble(this.numericUpDown2.Value) * 3.77;
                    Child4.child4.height = Convert.ToDouble(this.numericUpDown1.Value) * 3.77;
                    Property.pro.numericUpDown1.Value = this.numericUpDown1.Value;
                    Property.pro.numericUpDown2.Value = this.numericUpDown2.Value;
                    // Close only hides this form; the hidden form then becomes the owner of the
                    // modal fold-type dialog, and this handler waits until that dialog returns.
                    this.Close();
                    foldtype.foldtypefrm.TopMost = true;
                    foldtype.foldtypefrm.Owner = this;
                    foldtype.foldtypefrm.ShowDialog();
                }
                else
                {
                    MessageBox.Show(this, "Please Enter Label Name.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Hides this form before resetting the main window; any failure in that reset is
            // reported in a message box.
            this.Close();
            try
            {
                MainForm.mainfrm.panel1.Visible = false;
                MainForm.mainfrm.enableControls();
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Shows a new document's default page settings with every margin set to zero and
            // orientation locked, so only the choice of paper affects the result.
            PrintDocument document = new PrintDocument();
            this.psd.Document = document;
            this.psd.AllowOrientation = false;
            this.psd.PageSettings = document.DefaultPageSettings;
            this.psd.PageSettings.Margins.Left = 0;
            this.psd.PageSettings.Margins.Right = 0;
            this.psd.PageSettings.Margins.Top = 0;
            this.psd.PageSettings.Margins.Bottom = 0;
            try
            {
                if (this.psd.ShowDialog() == DialogResult.OK)
                {
                    this.paperHeight = Convert.ToDouble(this.psd.PageSettings.PaperSize.Height);
                    this.paperWidth = Convert.ToDouble(this.psd.PageSettings.PaperSize.Width);
                    this.paperMargins = this.psd.PageSettings.Margins.ToString();
                    // PaperSize reports hundredths of an inch, so this converts to whole
                    // millimetres. For example, 1100 becomes 279.4 mm and rounds to 279.
                    this.heightMm = Convert.ToInt32((this.paperHeight / 100.0) * 25.4);
                    this.widthMm = Convert.ToInt32((this.paperWidth / 100.0) * 25.4);
                    // Only sizes from 1 to 449 mm high and 1 to 320 mm wide are copied into the
                    // spinners, and any other size shows a message. For example, 850 by 1100
                    // becomes 216 by 279 mm and passes.
                    if (((this.heightMm >= 1) && (this.widthMm >= 1)) && ((this.heightMm <= 449) && (this.widthMm <= 320)))
                    {
                        this.numericUpDown1.Value = this.heightMm;
                        this.numericUpDown2.Value = this.widthMm;
                        // The hidden labels keep a text copy of the size just chosen.
                        this.label11.Text = this.numericUpDown1.Value.ToString();
                        this.label12.Text = this.numericUpDown2.Value.ToString();
                    }
                    else
                    {
                        MessageBox.Show("Selected paper size is not supported", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the dialog, from reading the paper size or from setting the
                // spinners gets the same message as a size outside the range.
                MessageBox.Show("Selected paper size is not supported", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The height spinner accepts 50 to 400 with two decimals and starts at 100. The width
        /// spinner accepts 50 to 320 and starts at 80.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.button4 = new Button();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBox1 = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.button5 = new Button();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.psd = new PageSetupDialog();
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.panel3 = new Panel();
            this.panel2.SuspendLayout();
            this.numericUpDown1.BeginInit();
            this.numericUpDown2.BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel2.BackColor = Color.LightSteelBlue;
            this.panel2.BackgroundImage = Properties.Resources.eltetix_st;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Location = new Point(-1, 349);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(612, 49);
            this.panel2.TabIndex = 1;
            this.button4.Location = new Point(495, 11);
            this.button4.Name = "button4";
            this.button4.Size = new Size(90, 28);
            this.button4.TabIndex = 6;
            this.button4.Text = "Cancel";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button3.Location = new Point(399, 11);
            this.button3.Name = "button3";
            this.button3.Size = new Size(90, 28);
            this.button3.TabIndex = 5;
            this.button3.Text = "Next";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button2.Location = new Point(303, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 28);
            this.button2.TabIndex = 4;
            this.button2.Text = "Back";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Location = new Point(19, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 28);
            this.button1.TabIndex = 3;
            this.button1.Text = "Help";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(27, 74);
            this.label3.Name = "label3";
            this.label3.Size = new Size(228, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "Specify The Name And Size Of Label.";
            this.label4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(72, 116);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Label Name :-";
            this.label5.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(155, 139);
            this.label5.Name = "label5";
            this.label5.Size = new Size(100, 23);
            this.label5.TabIndex = 4;
            this.label5.Text = "Label Name :";
            this.textBox1.Location = new Point(251, 139);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(238, 20);
            this.textBox1.TabIndex = 0;
            this.label6.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(72, 191);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "Label Size :-";
            this.label7.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(155, 214);
            this.label7.Name = "label7";
            this.label7.Size = new Size(100, 23);
            this.label7.TabIndex = 7;
            this.label7.Text = "Label Height :";
            this.label8.Location = new Point(155, 250);
            this.label8.Name = "label8";
            this.label8.Size = new Size(100, 23);
            this.label8.TabIndex = 8;
            this.label8.Text = "Label Width :";
            this.button5.Location = new Point(414, 213);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 56);
            this.button5.TabIndex = 11;
            this.button5.Text = "Get Size From Printer";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(373, 221);
            this.label9.Name = "label9";
            this.label9.Size = new Size(35, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "( mm )";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(373, 257);
            this.label10.Name = "label10";
            this.label10.Size = new Size(35, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "( mm )";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(534, 215);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0, 13);
            this.label11.TabIndex = 14;
            this.label11.Visible = false;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(537, 249);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0, 13);
            this.label12.TabIndex = 15;
            this.label12.Visible = false;
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Location = new Point(251, 214);
            this.numericUpDown1.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(120, 20);
            this.numericUpDown1.TabIndex = 1;
            this.numericUpDown1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown1.Leave += new EventHandler(this.numericUpDown1_Leave);
            this.numericUpDown1.KeyPress += new KeyPressEventHandler(this.numericUpDown1_KeyPress);
            this.numericUpDown1.KeyDown += new KeyEventHandler(this.numericUpDown1_KeyDown);
            this.numericUpDown2.DecimalPlaces = 2;
            this.numericUpDown2.Location = new Point(251, 249);
            this.numericUpDown2.Maximum = new decimal(new int[] { 320, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(120, 20);
            this.numericUpDown2.TabIndex = 2;
            this.numericUpDown2.Value = new decimal(new int[] { 80, 0, 0, 0 });
            this.numericUpDown2.Leave += new EventHandler(this.numericUpDown2_Leave);
            this.numericUpDown2.KeyPress += new KeyPressEventHandler(this.numericUpDown2_KeyPress);
            this.numericUpDown2.KeyDown += new KeyEventHandler(this.numericUpDown2_KeyDown);
            this.psd.AllowOrientation = false;
            this.psd.AllowPrinter = false;
            this.panel1.BackgroundImage = Properties.Resources.eltetix_st;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new Point(-1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(608, 50);
            this.panel1.TabIndex = 16;
            this.panel4.BackgroundImage = Properties.Resources.eltetix_nam;
            this.panel4.Location = new Point(217, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(354, 50);
            this.panel4.TabIndex = 1;
            this.panel3.BackgroundImage = Properties.Resources.eltetix;
            this.panel3.BackgroundImageLayout = ImageLayout.None;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(190, 50);
            this.panel3.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(607, 395);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.numericUpDown2);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.button5);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.panel2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "labelnamesize";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "New Label Format";
            base.Load += new EventHandler(this.labelnamesize_Load);
            base.FormClosing += new FormClosingEventHandler(this.labelnamesize_FormClosing);
            this.panel2.ResumeLayout(false);
            this.numericUpDown1.EndInit();
            this.numericUpDown2.EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Cancels every close request, including one from the title bar, so the form is only
        /// hidden, and it re-enables the main window's controls each time.
        /// </summary>
        private void labelnamesize_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            MainForm.mainfrm.enableControls();
            base.Hide();
        }

        private void labelnamesize_Load(object sender, EventArgs e)
        {
            // Load fires only the first time the form is shown, so the default name appears once,
            // and later openings keep the last name typed.
            this.textBox1.Text = "Document1";
        }

        private void numericUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void numericUpDown1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            NumericUpDown updown = (NumericUpDown) sender;
            // If the spinner's text is cleared and focus leaves, the text is restored from the
            // current Value, so the box does not stay blank.
            if ((sender is NumericUpDown) && (((Control) sender).Text == ""))
            {
                ((Control) sender).Text = updown.Value.ToString();
            }
        }

        private void numericUpDown2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void numericUpDown2_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void numericUpDown2_Leave(object sender, EventArgs e)
        {
            NumericUpDown updown = (NumericUpDown) sender;
            // Same restore rule as the height spinner, applied to the width spinner.
            if ((sender is NumericUpDown) && (((Control) sender).Text == ""))
            {
                ((Control) sender).Text = updown.Value.ToString();
            }
        }

        /// <summary>
        /// Takes height then width in millimetres; Next binds it to the main window's size1.
        /// </summary>
        public delegate void lsize(decimal n1, decimal n2);
    }
}
