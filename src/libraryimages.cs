namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    // Picker of the library images (the "Library" folder beside the program); a double-clicked image becomes the background of the face shown.
    public class libraryimages : Form
    {
        public static libraryimages libimgfrm = new libraryimages();
        private ListView listView1;
        private ImageList imageList1;
        private Label label1;
        private Button button1;
        private Button button2;

        public libraryimages()
        {
            this.InitializeComponent();
        }

        // Called by the main window before it shows the picker; true reloads the library.
        public void retflag(bool b)
        {
            if (!b)
            {
                return;
            }
            listView1.Items.Clear();
            imageList1.Images.Clear();
            string folder = Path.Combine(Application.StartupPath, "Library");
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                string ext = Path.GetExtension(file).ToLower();
                if (ext == ".png" || ext == ".jpg" || ext == ".jpeg" || ext == ".gif" || ext == ".bmp")
                {
                    try
                    {
                        using (Image img = Image.FromFile(file))
                        {
                            imageList1.Images.Add(new Bitmap(img, imageList1.ImageSize));
                        }
                        ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(file), imageList1.Images.Count - 1);
                        item.Tag = file;
                        listView1.Items.Add(item);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        // Hands the chosen image to the face in the main window, as the main window does for a background image file.
        private void button1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            string path = (string)listView1.SelectedItems[0].Tag;
            try
            {
                Image image = Image.FromFile(path);
                foreach (Control c in MainForm.mainfrm.panel1.Controls)
                {
                    if (c is Child1)
                    {
                        ((Child1)c).getdesktopimg(image, "", path);
                        ((Child1)c).gettoolshape("");
                    }
                }
                image.Dispose();
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Invalid Image File.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // The main window shows this one instance again and again, so closing only hides it.
        private void libraryimages_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void InitializeComponent()
        {
            this.listView1 = new ListView();
            this.imageList1 = new ImageList();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Double-click an image to use it as the background :";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(96, 96);
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new Point(12, 28);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(460, 300);
            this.listView1.TabIndex = 0;
            this.listView1.DoubleClick += new EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(316, 336);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Apply";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(397, 336);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // libraryimages
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 371);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "libraryimages";
            this.Text = "Library Images";
            this.FormClosing += new FormClosingEventHandler(this.libraryimages_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
