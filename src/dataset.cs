namespace ZalviLin
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    // The data sets that text and barcode elements take their values from: one value a line in a text file of the "dataset" folder beside the program.
    public class dataset : Form
    {
        /// <summary>
        /// One shared instance; openfilename always writes its result into this one, whichever
        /// instance calls it.
        /// </summary>
        public static dataset datasetfrm = new dataset();
        public DataTable dataTable1;
        private ComboBox comboBox1;
        private DataGridView dataGridView1;
        private Label label1;
        private Button button1;
        private Button button2;
        private OpenFileDialog openFileDialog1;

        public dataset()
        {
            this.InitializeComponent();
            dataTable1 = new DataTable();
            dataTable1.Columns.Add("Data Set Value");
        }

        public static string folder()
        {
            return Path.Combine(Application.StartupPath, "dataset");
        }

        // Loads the named data set file into the shared table of datasetfrm, one row a line.
        public void openfilename(string name)
        {
            // A new table replaces the old one rather than being cleared, so anything still
            // holding the previous dataTable1 keeps its old rows.
            DataTable table = new DataTable();
            table.Columns.Add("Data Set Value");
            string path = Path.Combine(folder(), name);
            // A missing file gives an empty table, which still replaces the data set shown before.
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    // Values are trimmed and blank or all-space lines dropped, so "  A12 " becomes
                    // "A12".
                    if (line.Trim() != "")
                    {
                        table.Rows.Add(line.Trim());
                    }
                }
            }
            datasetfrm.dataTable1 = table;
            datasetfrm.dataGridView1.DataSource = table;
        }

        // Lists the data set files in box.
        public static void listfiles(ComboBox box)
        {
            // Cleared first so that listing again on each show adds no duplicates.
            box.Items.Clear();
            if (Directory.Exists(folder()))
            {
                foreach (string file in Directory.GetFiles(folder()))
                {
                    box.Items.Add(Path.GetFileName(file));
                }
            }
        }

        private void dataset_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Listed again on every show, so files added to the folder in the meantime appear.
                listfiles(comboBox1);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            openfilename(comboBox1.Text);
        }

        // Copies a text file into the dataset folder, so elements can name it, and shows it.
        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // The folder may not exist before the first import.
                    Directory.CreateDirectory(folder());
                    string name = Path.GetFileName(openFileDialog1.FileName);
                    // Overwrites a data set of the same name.
                    File.Copy(openFileDialog1.FileName, Path.Combine(folder(), name), true);
                    listfiles(comboBox1);
                    // If name was already selected, setting Text raises no SelectedIndexChanged,
                    // so the next line reloads the overwritten file itself.
                    comboBox1.Text = name;
                    openfilename(name);
                }
                catch (Exception ex)
                {
                    // Any failure to create, copy or load leaves the dialog open with the message.
                    MessageBox.Show(this, ex.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.comboBox1 = new ComboBox();
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Data Set :";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(80, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(180, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new Point(270, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Import...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new Point(12, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(333, 220);
            this.dataGridView1.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.OK;
            this.button2.Location = new Point(270, 270);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.openFileDialog1.Filter = "Text files (*.txt;*.csv)|*.txt;*.csv|All files (*.*)|*.*";
            // 
            // dataset
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(357, 305);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dataset";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Data Set";
            this.VisibleChanged += new EventHandler(this.dataset_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
