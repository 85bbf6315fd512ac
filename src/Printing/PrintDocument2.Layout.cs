/*
 * Holds the print window's fields and layout and the handlers around a print run. On load, the
 * printer list and the profiles from PrintFormat.GetFormats are filled in. Showing the window or
 * changing a gap on the selected profile calls PrintEngine.Prepare again. BeginPrint enables the
 * main window and resets the page and row counters; each PrintPage wraps printdocumentfile in a
 * saved Graphics state; EndPrint calls endprinting and restores the main window's enabled state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZalviLin.Printing
{
    // The print window: the print profiles (page, margins, gaps), the printer and the preview.
    public partial class PrintDocument2 : Form
    {
        private ListBox listBox1;
        private Button Delete;
        private Button button2;
        private Button button3;
        private ComboBox comboBox1;
        private CheckBox checkBox2;
        private TextBox tbPaper;
        private TextBox tbDirection;
        private TextBox tbWidth;
        private TextBox tbHeight;
        private TextBox tbMarginTop;
        private TextBox tbMarginB;
        private TextBox tbMarginL;
        private TextBox tbMarginRight;
        private NumericUpDown nColSep;
        private NumericUpDown nRowsSep;
        private ProgressBar progressBar1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private PrintDocument printDocument;

        // Running state of printdocumentfile: page, size question, and the data-set row of each face.
        private int currentPage;
        private int sizeQuestions;
        private int row;
        private int row1;
        private int row2;
        private int row3;
        private List<string> datasetcount = new List<string>();
        private List<string> datasetcount1 = new List<string>();
        private List<string> datasetcount2 = new List<string>();
        private List<string> datasetcount3 = new List<string>();
        private List<string> identifycontrol = new List<string>();
        private int xTranslation;
        private int yTranslation;
        private string text;
        private Font arialFont1 = new Font("Arial Black", 11, FontStyle.Bold);
        private Font arialFont3;
        private int discsize1;
        private int discsize2;
        private int minidiscsize1;
        private int minidiscsize2;
        /// <summary>
        /// Main window's Enabled value at BeginPrint, put back by EndPrint.
        /// </summary>
        private bool mainEnabled;

        public PrintDocument2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reverses the stacking order of the controls, so the first becomes the last.
        /// </summary>
        public void InvertZOrderOfControls(Control.ControlCollection ControlList)
        {
            // Each step moves the current last control to index i. For A, B, C: i 0 gives C, A, B;
            // i 1 gives C, B, A; i 2 moves A to index 2, where it already is.
            for (int i = 0; i < ControlList.Count; i++)
                ControlList.SetChildIndex(ControlList[ControlList.Count - 1], i);
        }

        private void PrintDocument2_Load(object sender, EventArgs e)
        {
            // Printer names in the order PrinterSettings lists them.
            foreach (string printer in PrinterSettings.InstalledPrinters)
                this.comboBox1.Items.Add(printer);
            // DisplayMember is set before DataSource so the list shows each profile's Name.
            this.listBox1.DisplayMember = "Name";
            this.listBox1.DataSource = PrintFormat.GetFormats();
        }

        private void PrintDocument2_VisibleChanged(object sender, EventArgs e)
        {
            // The card, its fold and its data sets may have changed since the last print.
            if (this.Visible)
                PrintEngine.Prepare();
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // printdocumentfile and endprinting read the fold from the main window's face
            // buttons, which read as disabled while a modal window disables the main window
            // (Mono does so): it is enabled for the run and put back at its end.
            mainEnabled = MainForm.mainfrm.Enabled;
            MainForm.mainfrm.Enabled = true;
            // Every run starts at the first card, so Print from the preview prints all pages again.
            currentPage = 0;
            row = 0;
            row1 = 0;
            row2 = 0;
            row3 = 0;
            sizeQuestions = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono's printer hands every page the same Graphics, so the scale printdocumentfile
            // sets on each page is taken off again after it.
            System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
            printdocumentfile(sender, e);
            e.Graphics.Restore(state);
        }

        private void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            endprinting();
            // A main window that was disabled before the run stays disabled after it.
            MainForm.mainfrm.Enabled = mainEnabled;
        }

        private void nColSep_ValueChanged(object sender, EventArgs e)
        {
            // With no profile selected, the new gap is not stored and nothing is prepared.
            PrintFormat Format = (PrintFormat)this.listBox1.SelectedItem;
            if (Format != null)
            {
                Format.ColumnsSepWidth = Convert.ToInt32(this.nColSep.Value);
                // Lays the pages out again with the new gap.
                PrintEngine.Prepare();
            }
        }

        private void nRowsSep_ValueChanged(object sender, EventArgs e)
        {
            PrintFormat Format = (PrintFormat)this.listBox1.SelectedItem;
            if (Format != null)
            {
                // Stored on the selected profile object itself.
                Format.RowsSepHeight = Convert.ToInt32(this.nRowsSep.Value);
                PrintEngine.Prepare();
            }
        }

        /// <summary>
        /// Both the Print and the Print Preview buttons are wired to button2_Click. The gap fields
        /// also react to TextChanged and Leave, and checkBox2 reacts to MouseClick rather than
        /// CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.listBox1 = new ListBox();
            this.Delete = new Button();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.tbPaper = new TextBox();
            this.label2 = new Label();
            this.tbDirection = new TextBox();
            this.label3 = new Label();
            this.tbWidth = new TextBox();
            this.label4 = new Label();
            this.tbHeight = new TextBox();
            this.label5 = new Label();
            this.tbMarginTop = new TextBox();
            this.label6 = new Label();
            this.tbMarginB = new TextBox();
            this.label7 = new Label();
            this.tbMarginL = new TextBox();
            this.label8 = new Label();
            this.tbMarginRight = new TextBox();
            this.label9 = new Label();
            this.nColSep = new NumericUpDown();
            this.label10 = new Label();
            this.nRowsSep = new NumericUpDown();
            this.label11 = new Label();
            this.comboBox1 = new ComboBox();
            this.checkBox2 = new CheckBox();
            this.progressBar1 = new ProgressBar();
            this.button2 = new Button();
            this.button3 = new Button();
            this.printDocument = new PrintDocument();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nColSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRowsSep)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(484, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "?";
            this.toolStripButton1.ToolTipText = "Divide card size";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Controls.Add(this.Delete);
            this.groupBox1.Location = new Point(12, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(180, 260);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Print Profiles";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(10, 20);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(160, 199);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // Delete
            // 
            this.Delete.Enabled = false;
            this.Delete.Location = new Point(10, 226);
            this.Delete.Name = "Delete";
            this.Delete.Size = new Size(75, 25);
            this.Delete.TabIndex = 1;
            this.Delete.Text = "Delete";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.Click += new EventHandler(this.Delete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.tbPaper);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbDirection);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tbWidth);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbHeight);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbMarginTop);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.tbMarginB);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.tbMarginL);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.tbMarginRight);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.nColSep);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.nRowsSep);
            this.groupBox2.Location = new Point(200, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(272, 260);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Page (mm)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Paper :";
            // 
            // tbPaper
            // 
            this.tbPaper.Location = new Point(110, 20);
            this.tbPaper.Name = "tbPaper";
            this.tbPaper.ReadOnly = true;
            this.tbPaper.Size = new Size(150, 20);
            this.tbPaper.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 49);
            this.label2.Name = "label2";
            this.label2.Text = "Direction :";
            // 
            // tbDirection
            // 
            this.tbDirection.Location = new Point(110, 46);
            this.tbDirection.Name = "tbDirection";
            this.tbDirection.ReadOnly = true;
            this.tbDirection.Size = new Size(150, 20);
            this.tbDirection.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 75);
            this.label3.Name = "label3";
            this.label3.Text = "Width :";
            // 
            // tbWidth
            // 
            this.tbWidth.Location = new Point(110, 72);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.ReadOnly = true;
            this.tbWidth.Size = new Size(60, 20);
            this.tbWidth.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 101);
            this.label4.Name = "label4";
            this.label4.Text = "Height :";
            // 
            // tbHeight
            // 
            this.tbHeight.Location = new Point(110, 98);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.ReadOnly = true;
            this.tbHeight.Size = new Size(60, 20);
            this.tbHeight.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Margin Top / Bottom :";
            // 
            // tbMarginTop
            // 
            this.tbMarginTop.Location = new Point(140, 124);
            this.tbMarginTop.Name = "tbMarginTop";
            this.tbMarginTop.ReadOnly = true;
            this.tbMarginTop.Size = new Size(50, 20);
            this.tbMarginTop.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(193, 127);
            this.label6.Name = "label6";
            this.label6.Text = "/";
            // 
            // tbMarginB
            // 
            this.tbMarginB.Location = new Point(210, 124);
            this.tbMarginB.Name = "tbMarginB";
            this.tbMarginB.ReadOnly = true;
            this.tbMarginB.Size = new Size(50, 20);
            this.tbMarginB.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 153);
            this.label7.Name = "label7";
            this.label7.Text = "Margin Left / Right :";
            // 
            // tbMarginL
            // 
            this.tbMarginL.Location = new Point(140, 150);
            this.tbMarginL.Name = "tbMarginL";
            this.tbMarginL.ReadOnly = true;
            this.tbMarginL.Size = new Size(50, 20);
            this.tbMarginL.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(193, 153);
            this.label8.Name = "label8";
            this.label8.Text = "/";
            // 
            // tbMarginRight
            // 
            this.tbMarginRight.Location = new Point(210, 150);
            this.tbMarginRight.Name = "tbMarginRight";
            this.tbMarginRight.ReadOnly = true;
            this.tbMarginRight.Size = new Size(50, 20);
            this.tbMarginRight.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(10, 187);
            this.label9.Name = "label9";
            this.label9.Text = "Gap Between Columns :";
            // 
            // nColSep
            // 
            this.nColSep.Location = new Point(160, 185);
            this.nColSep.Name = "nColSep";
            this.nColSep.Size = new Size(60, 20);
            this.nColSep.TabIndex = 8;
            this.nColSep.ValueChanged += new EventHandler(this.nColSep_ValueChanged);
            this.nColSep.TextChanged += new EventHandler(this.nColSep_TextChanged);
            this.nColSep.Leave += new EventHandler(this.nColSep_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(10, 219);
            this.label10.Name = "label10";
            this.label10.Text = "Gap Between Rows :";
            // 
            // nRowsSep
            // 
            this.nRowsSep.Location = new Point(160, 217);
            this.nRowsSep.Name = "nRowsSep";
            this.nRowsSep.Size = new Size(60, 20);
            this.nRowsSep.TabIndex = 9;
            this.nRowsSep.ValueChanged += new EventHandler(this.nRowsSep_ValueChanged);
            this.nRowsSep.TextChanged += new EventHandler(this.nRowsSep_TextChanged);
            this.nRowsSep.Leave += new EventHandler(this.nRowsSep_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(12, 305);
            this.label11.Name = "label11";
            this.label11.Text = "Printer :";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(70, 302);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(200, 21);
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(290, 304);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "Divide card size";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.MouseClick += new MouseEventHandler(this.checkBox2_MouseClick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 338);
            this.progressBar1.Maximum = 500;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(244, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 5;
            // 
            // button2
            // 
            this.button2.Location = new Point(372, 336);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 27);
            this.button2.TabIndex = 6;
            this.button2.Text = "Print Preview";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(266, 336);
            this.button3.Name = "button3";
            this.button3.Size = new Size(100, 27);
            this.button3.TabIndex = 7;
            this.button3.Text = "Print";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button2_Click);
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Card";
            this.printDocument.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            this.printDocument.EndPrint += new PrintEventHandler(this.printDocument_EndPrint);
            // 
            // PrintDocument2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 375);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDocument2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print";
            this.Load += new EventHandler(this.PrintDocument2_Load);
            this.VisibleChanged += new EventHandler(this.PrintDocument2_VisibleChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nColSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRowsSep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
