namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BarcodeLib;
    using ZalviLin.Controls;

    // The barcode editor: encoding, value, alignment, label, rotation and source of the barcode double-clicked.
    // Its Generate Label box is shared by every printed barcode.
    public class TestApp : Form
    {
        // The encodings by the names the print switch (PrintDocument2) knows, and their BarcodeLib types.
        private static readonly string[] encodings = { "UPC-A", "UPC-E", "UPC 2 Digit Ext.", "UPC 5 Digit Ext.", "EAN-13", "JAN-13", "EAN-8", "ITF-14", "Codabar", "PostNet", "Bookland/ISBN", "Code 11", "Code 39", "Code 39 Extended", "Code 93", "LOGMARS", "MSI", "Interleaved 2 of 5", "Standard 2 of 5", "Code 128", "Code 128-A", "Code 128-B", "Code 128-C", "Telepen", "FIM" };
        private static readonly TYPE[] types = { TYPE.UPCA, TYPE.UPCE, TYPE.UPC_SUPPLEMENTAL_2DIGIT, TYPE.UPC_SUPPLEMENTAL_5DIGIT, TYPE.EAN13, TYPE.JAN13, TYPE.EAN8, TYPE.ITF14, TYPE.Codabar, TYPE.PostNet, TYPE.BOOKLAND, TYPE.CODE11, TYPE.CODE39, TYPE.CODE39Extended, TYPE.CODE93, TYPE.LOGMARS, TYPE.MSI_Mod10, TYPE.Interleaved2of5, TYPE.Standard2of5, TYPE.CODE128, TYPE.CODE128A, TYPE.CODE128B, TYPE.CODE128C, TYPE.TELEPEN, TYPE.FIM };
        public static TestApp test = new TestApp();
        public Child1 active;
        public CheckBox chkGenerateLabel;
        private UserControl2 con;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private Button button1;
        private Button button2;
        private Button button3;

        public TestApp()
        {
            this.InitializeComponent();
        }

        // Shows the settings of the barcode selected on the active face.
        private void TestApp_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible || active == null || active.selectcontrol == null)
            {
                return;
            }
            con = active.selectcontrol;
            comboBox1.SelectedItem = con.barencode;
            textBox1.Text = con.text;
            comboBox2.SelectedItem = con.baralign;
            comboBox3.SelectedItem = con.barlblloc;
            comboBox4.SelectedItem = con.barrotate;
            comboBox5.SelectedItem = (con.barsource == "DataSet") ? "DataSet" : "Manual";
            dataset.listfiles(comboBox6);
            comboBox6.SelectedItem = con.bardataset;
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox6.Enabled = comboBox5.Text == "DataSet";
            button3.Enabled = comboBox6.Enabled;
            textBox1.ReadOnly = comboBox6.Enabled;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            dataset.datasetfrm.ShowDialog(this);
            dataset.listfiles(comboBox6);
        }

        // Encodes the value (a data set's first) in the barcode's size and colours; a value the encoding refuses leaves the barcode as it was.
        private void button1_Click(object sender, EventArgs e)
        {
            string value = textBox1.Text;
            if (comboBox5.Text == "DataSet")
            {
                dataset.datasetfrm.openfilename(comboBox6.Text);
                if (dataset.datasetfrm.dataTable1.Rows.Count > 0)
                {
                    value = Convert.ToString(dataset.datasetfrm.dataTable1.Rows[0]["Data Set Value"]);
                }
            }
            Barcode brc = new Barcode();
            brc.IncludeLabel = chkGenerateLabel.Checked;
            brc.LabelFont = con.duptxtfont;
            brc.Alignment = (AlignmentPositions)Enum.Parse(typeof(AlignmentPositions), comboBox2.Text, true);
            brc.LabelPosition = (LabelPositions)Enum.Parse(typeof(LabelPositions), comboBox3.Text, true);
            brc.RotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), comboBox4.Text);
            try
            {
                con.img = con.image = brc.Encode(types[comboBox1.SelectedIndex], value, con.color1, con.color2, con.Width, con.Height);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            con.text = value;
            con.barencode = comboBox1.Text;
            con.baralign = comboBox2.Text;
            con.barlblloc = comboBox3.Text;
            con.barrotate = comboBox4.Text;
            con.barsource = comboBox5.Text;
            con.bardataset = comboBox6.Text;
            con.bardata = dataset.datasetfrm.dataTable1;
            MainForm.mainfrm.Dirty = true;
            active.Refresh();
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.comboBox5 = new ComboBox();
            this.comboBox6 = new ComboBox();
            this.chkGenerateLabel = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            // 
            // encoding: comboBox1, value: textBox1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Encoding :";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(encodings);
            this.comboBox1.Location = new Point(100, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(140, 21);
            this.comboBox1.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Value :";
            this.textBox1.Location = new Point(100, 39);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(242, 20);
            this.textBox1.TabIndex = 1;
            // 
            // alignment comboBox2, label position comboBox3, chkGenerateLabel
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "Alignment :";
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] { "Left", "Center", "Right" });
            this.comboBox2.Location = new Point(100, 66);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(80, 21);
            this.comboBox2.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Text = "Label :";
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Items.AddRange(new object[] { "TopLeft", "TopCenter", "TopRight", "BottomLeft", "BottomCenter", "BottomRight" });
            this.comboBox3.Location = new Point(100, 93);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(100, 21);
            this.comboBox3.TabIndex = 3;
            this.chkGenerateLabel.AutoSize = true;
            this.chkGenerateLabel.Checked = true;
            this.chkGenerateLabel.CheckState = CheckState.Checked;
            this.chkGenerateLabel.Location = new Point(210, 95);
            this.chkGenerateLabel.Name = "chkGenerateLabel";
            this.chkGenerateLabel.Size = new Size(95, 17);
            this.chkGenerateLabel.TabIndex = 4;
            this.chkGenerateLabel.Text = "Generate Label";
            this.chkGenerateLabel.UseVisualStyleBackColor = true;
            // 
            // rotation comboBox4
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Text = "Rotation :";
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Items.AddRange(new object[] { "RotateNoneFlipNone", "Rotate90FlipNone", "Rotate180FlipNone", "Rotate270FlipNone" });
            this.comboBox4.Location = new Point(100, 120);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(140, 21);
            this.comboBox4.TabIndex = 5;
            // 
            // source: comboBox5, comboBox6, button3
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Text = "Source :";
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.Items.AddRange(new object[] { "Manual", "DataSet" });
            this.comboBox5.Location = new Point(100, 147);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(80, 21);
            this.comboBox5.TabIndex = 6;
            this.comboBox5.SelectedIndexChanged += new EventHandler(this.comboBox5_SelectedIndexChanged);
            this.comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox6.Enabled = false;
            this.comboBox6.Location = new Point(186, 147);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new Size(120, 21);
            this.comboBox6.TabIndex = 7;
            this.button3.Enabled = false;
            this.button3.Location = new Point(312, 146);
            this.button3.Name = "button3";
            this.button3.Size = new Size(30, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button1, button2
            // 
            this.button1.Location = new Point(186, 182);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(267, 182);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // TestApp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(354, 217);
            this.Controls.AddRange(new Control[] { this.label1, this.comboBox1, this.label2, this.textBox1, this.label3, this.comboBox2, this.label4, this.comboBox3, this.chkGenerateLabel, this.label5, this.comboBox4, this.label6, this.comboBox5, this.comboBox6, this.button3, this.button1, this.button2 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestApp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Barcode";
            this.VisibleChanged += new EventHandler(this.TestApp_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
