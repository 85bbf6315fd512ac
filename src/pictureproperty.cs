/*
 * Edits the picture element selected on the active face. Opening the form copies that control's
 * stored settings into the inputs, clamped to each input's range. OK rebuilds the displayed bitmap
 * from the kept source picture: first the colour matrix steps, then grey, invert and the flips,
 * each optional step replacing the bitmap with a new one. Only after the whole chain succeeds are
 * the settings written back, the document marked dirty and the face refreshed.
 */
namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using ZalviLin.Controls;

    // Properties of a picture element: colour adjustments, grey, invert, flips and its border.
    public class pictureproperty : Form
    {
        public static pictureproperty picturefrm = new pictureproperty();
        /// <summary>
        /// Set by the caller before the form is shown; while it is null or nothing is selected,
        /// opening leaves the inputs and con as they were.
        /// </summary>
        public Child1 active;
        /// <summary>
        /// Control captured at the last opening; OK edits this one even if the face's selection has
        /// changed since.
        /// </summary>
        private UserControl2 con;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown5;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private TextBox textBox1;
        private ComboBox comboBox1;
        private Button button1;
        private Button button2;

        public pictureproperty()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Assigning NumericUpDown.Value outside Minimum..Maximum throws, so stored settings are
        /// clamped first; a stored Hue of 250 becomes 180.
        /// </summary>
        private static decimal inrange(NumericUpDown n, object v)
        {
            return Math.Max(n.Minimum, Math.Min(n.Maximum, Convert.ToDecimal(v)));
        }

        // Shows the settings of the picture selected on the active face; image keeps the unadjusted picture that every adjustment starts from.
        private void pictureproperty_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible || active == null || active.selectcontrol == null)
            {
                return;
            }
            con = active.selectcontrol;
            // Filled only while still null, so later openings keep the first picture and not the
            // adjusted img that OK stores.
            if (con.image == null)
            {
                con.image = con.img;
            }
            numericUpDown1.Value = inrange(numericUpDown1, con.Brightness);
            numericUpDown2.Value = inrange(numericUpDown2, con.Contrast);
            numericUpDown3.Value = inrange(numericUpDown3, con.Hue);
            numericUpDown4.Value = inrange(numericUpDown4, con.Gamma);
            checkBox1.Checked = con.gray;
            checkBox2.Checked = con.invert;
            checkBox3.Checked = con.fliphorizontal;
            checkBox4.Checked = con.flipvertical;
            checkBox5.Checked = con.Picturebordercheck;
            ToolsProperties.showcolor(textBox1, con.Bordercolor1);
            numericUpDown5.Value = inrange(numericUpDown5, con.Borderwidth1);
            comboBox1.SelectedItem = con.Borderstyle1.ToString();
        }

        /// <summary>
        /// Draws bmp through a 5x5 colour matrix into a new 32bpp ARGB bitmap and disposes bmp, so
        /// callers must take the returned bitmap and drop the old reference.
        /// </summary>
        private static Bitmap recolor(Bitmap bmp, float[][] matrix)
        {
            Bitmap result = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(new ColorMatrix(matrix));
                g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attributes);
            }
            bmp.Dispose();
            return result;
        }

        // Draws bmp mirrored into a new bitmap; under libgdiplus Bitmap.RotateFlip leaves a bitmap that was drawn on unflipped.
        private static Bitmap flip(Bitmap bmp, bool horizontal)
        {
            Bitmap result = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
            // DrawImage maps the source's upper-left, upper-right and lower-left corners to these
            // three points. Swapping left and right mirrors across the vertical axis, and swapping
            // top and bottom mirrors across the horizontal one.
            Point[] corners = horizontal
                ? new Point[] { new Point(bmp.Width, 0), new Point(0, 0), new Point(bmp.Width, bmp.Height) }
                : new Point[] { new Point(0, bmp.Height), new Point(bmp.Width, bmp.Height), new Point(0, 0) };
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(bmp, corners);
            }
            bmp.Dispose();
            return result;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With no picture to work from there is nothing to rebuild, so the form just closes.
            if (con == null || con.image == null)
            {
                this.Close();
                return;
            }
            // Any exception in the image steps skips the write-back below, leaving the control
            // unchanged and the form open with the message.
            try
            {
                QColorMatrix11 qm = new QColorMatrix11();
                // Contrast 50 gives a colour scale of 1.5 and brightness 20 a shift of 0.2. Gamma
                // is passed as 1 + g/100, which stays at least 0.1 since that input's minimum is
                // -90.
                qm.ScaleColors(1f + (float)numericUpDown2.Value / 100f, QColorMatrix11.MatrixOrder.MatrixOrderPrepend);
                qm.TranslateColors((float)numericUpDown1.Value / 100f, QColorMatrix11.MatrixOrder.MatrixOrderAppend);
                qm.RotateHue((float)numericUpDown3.Value);
                // The source is copied, so con.image stays unadjusted for the next rebuild.
                Bitmap bmp = (Bitmap)qm.Adjust(new Bitmap(con.image), 1f + (float)numericUpDown4.Value / 100f);
                if (checkBox1.Checked)
                {
                    // Each output channel becomes 0.3R + 0.59G + 0.11B; pure red (1, 0, 0) ends up
                    // as 0.3 in all three channels.
                    bmp = recolor(bmp, new float[][] { new float[] { 0.3f, 0.3f, 0.3f, 0, 0 }, new float[] { 0.59f, 0.59f, 0.59f, 0, 0 }, new float[] { 0.11f, 0.11f, 0.11f, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { 0, 0, 0, 0, 1 } });
                }
                if (checkBox2.Checked)
                {
                    // Each channel becomes 1 minus itself, so 0.2 turns into 0.8 while alpha is
                    // kept.
                    bmp = recolor(bmp, new float[][] { new float[] { -1, 0, 0, 0, 0 }, new float[] { 0, -1, 0, 0, 0 }, new float[] { 0, 0, -1, 0, 0 }, new float[] { 0, 0, 0, 1, 0 }, new float[] { 1, 1, 1, 0, 1 } });
                }
                if (checkBox3.Checked)
                {
                    bmp = flip(bmp, true);
                }
                if (checkBox4.Checked)
                {
                    bmp = flip(bmp, false);
                }
                con.img = bmp;
                con.Brightness = Convert.ToInt32(numericUpDown1.Value);
                con.Contrast = Convert.ToInt32(numericUpDown2.Value);
                con.Hue = Convert.ToInt32(numericUpDown3.Value);
                con.Gamma = Convert.ToInt32(numericUpDown4.Value);
                con.gray = checkBox1.Checked;
                con.invert = checkBox2.Checked;
                con.fliphorizontal = checkBox3.Checked;
                con.flipvertical = checkBox4.Checked;
                con.Picturebordercheck = checkBox5.Checked;
                con.Bordercolor1 = textBox1.BackColor;
                con.Borderwidth1 = Convert.ToInt32(numericUpDown5.Value);
                // The combo items are DashStyle member names, so the text parses back to the
                // matching style.
                con.Borderstyle1 = (DashStyle)Enum.Parse(typeof(DashStyle), comboBox1.Text);
                MainForm.mainfrm.Dirty = true;
                if (active != null)
                {
                    active.Refresh();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Brightness and contrast run from -100 to 100, hue from -180 to 180, gamma from -90 to
        /// 100 and border width from 0 to 30. Cancel doubles as the form's CancelButton, so Esc
        /// also closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown3 = new NumericUpDown();
            this.numericUpDown4 = new NumericUpDown();
            this.numericUpDown5 = new NumericUpDown();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.textBox1 = new TextBox();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1: adjustments
            // 
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.numericUpDown1, this.label2, this.numericUpDown2, this.label3, this.numericUpDown3, this.label4, this.numericUpDown4, this.checkBox1, this.checkBox2, this.checkBox3, this.checkBox4 });
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(300, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adjust";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Brightness :";
            this.numericUpDown1.Location = new Point(90, 19);
            this.numericUpDown1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(55, 20);
            this.numericUpDown1.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Contrast :";
            this.numericUpDown2.Location = new Point(90, 45);
            this.numericUpDown2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(55, 20);
            this.numericUpDown2.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 74);
            this.label3.Name = "label3";
            this.label3.Text = "Hue :";
            this.numericUpDown3.Location = new Point(90, 71);
            this.numericUpDown3.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown3.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new Size(55, 20);
            this.numericUpDown3.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Text = "Gamma :";
            this.numericUpDown4.Location = new Point(90, 97);
            this.numericUpDown4.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new Size(55, 20);
            this.numericUpDown4.TabIndex = 3;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(170, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "Grey";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(170, 46);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Text = "Invert";
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(170, 72);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.TabIndex = 6;
            this.checkBox3.Text = "Flip Horizontal";
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new Point(170, 98);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.TabIndex = 7;
            this.checkBox4.Text = "Flip Vertical";
            // 
            // groupBox2: border
            // 
            this.groupBox2.Controls.AddRange(new Control[] { this.checkBox5, this.label5, this.textBox1, this.numericUpDown5, this.comboBox1 });
            this.groupBox2.Location = new Point(12, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(300, 76);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Border";
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new Point(10, 20);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.TabIndex = 0;
            this.checkBox5.Text = "Show Border";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 49);
            this.label5.Name = "label5";
            this.label5.Text = "Color / Width / Dash :";
            this.textBox1.BackColor = Color.Black;
            this.textBox1.Location = new Point(124, 46);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(40, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.Click += new EventHandler(changebackground.colorbox_Click);
            this.numericUpDown5.Location = new Point(170, 46);
            this.numericUpDown5.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new Size(40, 20);
            this.numericUpDown5.TabIndex = 2;
            this.numericUpDown5.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "Solid", "Dash", "Dot", "DashDot", "DashDotDot" });
            this.comboBox1.Location = new Point(216, 46);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(76, 21);
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndex = 0;
            // 
            // button1, button2
            // 
            this.button1.Location = new Point(156, 252);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(237, 252);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // pictureproperty
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(324, 287);
            this.Controls.AddRange(new Control[] { this.groupBox1, this.groupBox2, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pictureproperty";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Picture Properties";
            this.VisibleChanged += new EventHandler(this.pictureproperty_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
