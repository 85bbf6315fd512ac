/*
 * Cuts a picture into the card shape named by Child1.child.gtshpe and runs the print dialog's
 * actions: printing or previewing, deleting saved format files, filtering numeric input and
 * choosing the printer. Both shape methods paint the picture through a texture brush onto a
 * cleared copy, so only the chosen outline stays opaque. Disc shapes punch a centred hole whose
 * size comes from Child1.child.ft, and shape also halves or flattens that hole based on four
 * MainForm tool buttons and a Property radio button. The print path resets the running counters,
 * pushes page settings and gaps into PrintEngine.Format, calls PrintEngine.Prepare and only then
 * prints or previews. A separate transparent Diamond control keeps its newest instance in a static
 * field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZalviLin.Printing;
using ZalviLin.Controls;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
namespace ZalviLin.Printing
{
    public partial class PrintDocument2 : Form
    {

        /// <summary>
        /// Static instance built when the type is first initialized, giving one dialog that can be
        /// reached without holding a reference to it.
        /// </summary>
        public static PrintDocument2 printfrm = new PrintDocument2();

        /// <summary>
        /// Returns a new bitmap with b clipped to the shape in Child1.child.gtshpe, and b itself is
        /// left as it was. The disc sizes are recomputed from ft on each call and stored in the
        /// shared fields, which shape also overwrites.
        /// </summary>
        public System.Drawing.Bitmap shapechnge(Bitmap b, int var)
        {
            // Hole radius and diameter scale inversely with ft: with ft = 100, discsize1 = 40 and
            // discsize2 = 80, and the mini pair becomes 60 and 120.
            discsize1 = Convert.ToInt32(4000 / Child1.child.ft);
            discsize2 = Convert.ToInt32(8000 / Child1.child.ft);
            minidiscsize1 = Convert.ToInt32(6000 / Child1.child.ft);
            minidiscsize2 = Convert.ToInt32(12000 / Child1.child.ft);

            int cx, cy;
            Bitmap newbmp = new Bitmap(b);
            TextureBrush texture_Brush = new TextureBrush(newbmp, new Rectangle(0, 0, newbmp.Width, newbmp.Height));
            Graphics g = Child1.child.CreateGraphics();
            g.Dispose();
            g = Graphics.FromImage(newbmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            Rectangle recdisc = new Rectangle(0, 0, newbmp.Width, newbmp.Height);
            System.Drawing.Drawing2D.GraphicsPath p1 = new System.Drawing.Drawing2D.GraphicsPath();
            // The brush is created before the clear, and afterwards only the path's interior is
            // filled from it, so everything outside the shape stays transparent.
            g.Clear(Color.Transparent);

            // The shape strings are distinct, so at most one fill happens; an unrecognised string
            // returns the copy fully cleared.
            if (Child1.child.gtshpe == "Rectangle")
            {
                p1.AddRectangle(recdisc);
                g.FillPath(texture_Brush, p1);

            }
            if (Child1.child.gtshpe == "Rounded Rectangle")
            {

                p1.Dispose();
                // The empty path is disposed before being replaced by the rounded outline with
                // corner value 15, while shape uses 10.
                p1 = RoundedRectangle.Create(0, 0, newbmp.Width, newbmp.Height, 15);
                g.FillPath(texture_Brush, p1);
            }
            if (Child1.child.gtshpe == "Ellipse")
            {
                p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                g.FillPath(texture_Brush, p1);
            }
            // Two nested ellipses in one path fill by the path's default alternate rule, so the
            // inner disc is left as a transparent hole. With a 200 × 200 picture and ft = 100, cx
            // = cy = 100 − 40 = 60 and the hole spans 60 to 140.
            if (Child1.child.gtshpe == "Standard Size (120 * 120)")
            {
                cx = newbmp.Width / 2 - discsize1;
                cy = newbmp.Height / 2 - discsize1;
                p1.AddEllipse(cx, cy, discsize2, discsize2);
                p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                g.FillPath(texture_Brush, p1);

            }
            // Same hole, using the mini pair: with ft = 100 and a 200 × 200 picture, it starts at
            // 40 and is 120 across.
            if (Child1.child.gtshpe == "Mini Size (80 * 80)")
            {
                cx = newbmp.Width / 2 - minidiscsize1;
                cy = newbmp.Height / 2 - minidiscsize1;
                p1.AddEllipse(cx, cy, minidiscsize2, minidiscsize2);
                p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                g.FillPath(texture_Brush, p1);

            }
            texture_Brush.Dispose();
            g.Dispose();
            p1.Dispose();
            return newbmp;
        }

        /// <summary>
        /// Same clipping as shapechnge, except that the rounded corners use 10 and the disc hole is
        /// resized from the tool buttons' enabled state.
        /// </summary>
        public Bitmap shape(Bitmap b, int var)
        {
            discsize1 = Convert.ToInt32(4000/Child1.child.ft);
            discsize2 = Convert.ToInt32(8000/Child1.child.ft);
            minidiscsize1 = Convert.ToInt32(6000/Child1.child.ft);
            minidiscsize2 = Convert.ToInt32(12000/Child1.child.ft);
            // With all four buttons enabled, every hole dimension is halved; for example, 40 and
            // 80 become 20 and 40 at ft = 100.
            if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled == true && MainForm.mainfrm.toolStripButton67.Enabled == true)
            {

                discsize1 = discsize1/2;
                discsize2 = discsize2/2;
                minidiscsize1 = minidiscsize1/2;
                minidiscsize2 = minidiscsize2/2;

            }
            int cx, cy;
            Bitmap newbmp = new Bitmap(b);
            TextureBrush texture_Brush = new TextureBrush(newbmp, new Rectangle(0, 0, newbmp.Width, newbmp.Height));
            Graphics g = Child1.child.CreateGraphics();
            g.Dispose();
            g = Graphics.FromImage(newbmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            Rectangle recdisc = new Rectangle(0, 0, newbmp.Width, newbmp.Height);
            System.Drawing.Drawing2D.GraphicsPath p1 = new System.Drawing.Drawing2D.GraphicsPath();
            g.Clear(Color.Transparent);

            if (Child1.child.gtshpe == "Rectangle")
            {
                p1.AddRectangle(recdisc);
                g.FillPath(texture_Brush, p1);

            }
            if (Child1.child.gtshpe == "Rounded Rectangle")
            {

                p1.Dispose();
                p1 = RoundedRectangle.Create(0, 0, newbmp.Width, newbmp.Height, 10);
                g.FillPath(texture_Brush, p1);
            }
            if (Child1.child.gtshpe == "Ellipse")
            {
                p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                g.FillPath(texture_Brush, p1);
            }
            if (Child1.child.gtshpe == "Standard Size (120 * 120)")
            {
                // When only 64 and 65 are enabled, the hole keeps one full dimension and halves
                // the other, and it stays centred.
                if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled != true && MainForm.mainfrm.toolStripButton67.Enabled != true)
                {
                    if (Property.pro.radioButton3.Checked)
                    {

                        // Narrow hole: with W = 200, discsize1 = 40 and discsize2 = 80, cx = 100 −
                        // 40 + 20 = 80, so the 40-wide hole spans 80 to 120, centred like the full
                        // one.
                        cx = newbmp.Width/2 - discsize1 + discsize1/ 2;
                        cy = newbmp.Height/2 - discsize1;
                        p1.AddEllipse(cx, cy, discsize2/ 2, discsize2);
                        p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                        g.FillPath(texture_Brush, p1);

                    }
                    else
                    {


                        // Flat hole: full width and half height, with its top moved down by
                        // discsize1/2 so it stays vertically centred.
                        cx = newbmp.Width/2 - discsize1;
                        cy = newbmp.Height/2 - discsize1 + discsize1/ 2;
                        p1.AddEllipse(cx, cy, discsize2, discsize2/ 2);
                        p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                        g.FillPath(texture_Brush, p1);

                    }
                }
                else
                {
                    cx = newbmp.Width/2 - discsize1;
                    cy = newbmp.Height/2 - discsize1;
                    p1.AddEllipse(cx, cy, discsize2, discsize2);
                    p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                    g.FillPath(texture_Brush, p1);

                }
            }
            // Mini discs follow the same three cases, using the mini pair in place of the standard
            // one.
            if (Child1.child.gtshpe == "Mini Size (80 * 80)")
             {
                 if (MainForm.mainfrm.toolStripButton64.Enabled == true && MainForm.mainfrm.toolStripButton65.Enabled == true && MainForm.mainfrm.toolStripButton66.Enabled != true && MainForm.mainfrm.toolStripButton67.Enabled != true)
                 {
                     if (Property.pro.radioButton3.Checked)
                     {

                         cx = newbmp.Width/2 - minidiscsize1 + minidiscsize1/ 2;
                         cy = newbmp.Height/2 - minidiscsize1;
                         p1.AddEllipse(cx, cy, minidiscsize2/ 2, minidiscsize2);
                         p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                         g.FillPath(texture_Brush, p1);

                     }
                     else
                     {


                         cx = newbmp.Width/2 - minidiscsize1;
                         cy = newbmp.Height/2 - minidiscsize1 + minidiscsize1/ 2;
                         p1.AddEllipse(cx, cy, minidiscsize2, minidiscsize2/ 2);
                         p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                         g.FillPath(texture_Brush, p1);

                     }
                 }
                 else
                 {
                     cx = newbmp.Width/2 - minidiscsize1;
                     cy = newbmp.Height/2 - minidiscsize1;
                     p1.AddEllipse(cx, cy, minidiscsize2, minidiscsize2);
                     p1.AddEllipse(0, 0, newbmp.Width, newbmp.Height);
                     g.FillPath(texture_Brush, p1);

                 }
             }


            // The brush, graphics and path are released here; the returned bitmap belongs to the
            // caller.
            texture_Brush.Dispose();
            g.Dispose();
            p1.Dispose();
            return newbmp;
        }
        /// <summary>
        /// Serves both Print (button3) and the preview button, and any exception raised on the way,
        /// from Prepare or the printer, is reported in a message box rather than propagated.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
             
                currentPage = 0;
                row = 0;
                row1 = 0;
                row2 = 0;
                row3 = 0;
                sizeQuestions = 0;
                // The page, size-question and row counters are reset before every preview or print because
                // the print routine reads them as running state; a second preview without the reset
                // would start mid-way.
                printDocument.DefaultPageSettings = PrintEngine.Format.PageSettings;
                // The format gets the gaps as the boxes show them, typed or not, and the pages
                // are laid out for them.
                PrintEngine.Format.ColumnsSepWidth = Gap(this.nColSep);
                PrintEngine.Format.RowsSepHeight = Gap(this.nRowsSep);
                // Prepare runs only after the format has its page settings and gaps, so the layout
                // it builds uses them.
                PrintEngine.Prepare();
                // Mono's preview keeps the controller it left on the document, which would take
                // the next preview's or Print's pages: each run starts from the standard one.
                printDocument.PrintController = new StandardPrintController();
                // Print (button3) prints to the printer chosen in the Printer box.
                if (sender == button3)
                    printDocument.Print();
                else
                {
                    printPreviewDialog1.Document = printDocument;
                    printPreviewDialog1.ShowDialog();
                }
                printPreviewDialog1.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        // A typed gap reaches Value only when the box is validated, and under Mono a one-keystroke
        // change right after Value was read is not taken as an edit at all: the box's text is read
        // where it holds a number the box allows, and Value otherwise.
        private static int Gap(NumericUpDown box)
        {
            // Convert.ToInt32 rounds a decimal to the nearest even whole number, so a typed 2.5
            // becomes 2 and 3.5 becomes 4; text such as "" or "abc" falls back to Value.
            decimal gap;
            if (decimal.TryParse(box.Text, out gap) && gap >= box.Minimum && gap <= box.Maximum)
                return Convert.ToInt32(gap);
            return Convert.ToInt32(box.Value);
        }
        private void Delete_Click(object sender, EventArgs e)
        {

            // Delete is enabled only while a saved profile is selected (listBox1_SelectedIndexChanged),
            // so Format is that profile.
            PrintFormat Format = (PrintFormat)this.listBox1.SelectedItem;
            string formatsPath = GetFormatsPath();

            // Directory.GetFiles throws on a missing folder, so the folder is created first, and
            // an empty new folder simply yields no match.
            if (!Directory.Exists(formatsPath))
            {
                Directory.CreateDirectory(formatsPath);
            }

            foreach (string FilePath in Directory.GetFiles(formatsPath, "*" + ".bcd"))
            {

                // The match is by file name only, ignoring case, against the profile name plus
                // .bcd; on a match, the list is rebound to the formats now on disk.
                if (string.Equals(Path.GetFileName(FilePath), Format.Name + ".bcd", StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(FilePath);

                    File.Delete(FilePath);
                    this.listBox1.DataSource = PrintFormat.GetFormats();
                    this.listBox1.DisplayMember = "Name";
                }

            }


        }

        internal static string GetFormatsPath()
        {
            // The folder sits beside the executable and is joined with a backslash.
            return (Application.StartupPath + @"\" + "Formats");
        }

        /// <summary>
        /// Keeps a text box holding a whole int. When the text won't parse, the character just
        /// before the caret (normally the one just typed) is removed and the caret put back; for
        /// example, "12a" with the caret at 3 loses index 2 and becomes "12" with the caret at 2.
        /// </summary>
        public void txtchnge(object sender)
        {

            TextBox txtBox = (TextBox)sender;
            try
            {
                // A lone minus sign is let through so a negative number can be started; text
                // beyond int's range also fails int.Parse, so its last typed digit is dropped.
                if (txtBox.Text != "-")
                {

                    int nm = int.Parse(txtBox.Text);
                }
            }
            catch (Exception)
            {
                // Empty text also fails to parse; SelectionStart is then 0, Remove is given −1 and
                // throws, and the inner catch leaves the box unchanged.
                try
                {
                    int sindex = txtBox.SelectionStart - 1;
                    txtBox.Text = txtBox.Text.Remove(sindex, 1);
                    txtBox.SelectionStart = sindex;
                    txtBox.SelectionLength = 0;

                }
                catch (Exception)
                {
                }
            }


        }
        /// <summary>
        /// Lets digits through and blocks letters, punctuation (including '-' and '.'), symbols and
        /// white space. Backspace (8) is a control character outside all these tests and passes,
        /// while Enter and Tab count as white space and are blocked. Every keystroke here also sets
        /// PrintEngine.countflag.
        /// </summary>
        private void textBox10_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                PrintEngine.countflag = true;
                TextBox txtBox = (TextBox)sender;

                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != (char)8)
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                    }
                }

                if (Char.IsLetter(e.KeyChar) ||
                                   e.KeyChar == ',' ||
                                   e.KeyChar == '.' ||
                                   e.KeyChar == '*' ||
                                   e.KeyChar == '&' ||
                                   e.KeyChar == '&' ||
                                   e.KeyChar == '^')
                {
                    e.Handled = true;
                }
                if (Char.IsLetter(e.KeyChar) ||
                   Char.IsPunctuation(e.KeyChar) ||
                   Char.IsSeparator(e.KeyChar) ||
                   Char.IsSymbol(e.KeyChar) ||
                   Char.IsWhiteSpace(e.KeyChar))
                {
                    e.Handled = true;
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        /// <summary>
        /// Same filter as textBox10_KeyPress, but it leaves PrintEngine.countflag untouched.
        /// </summary>
        private void textBox11_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txtBox = (TextBox)sender;

                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != (char)8)
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }
                    }
                }
                if (Char.IsLetter(e.KeyChar) ||
                                   e.KeyChar == ',' ||
                                   e.KeyChar == '.' ||
                                   e.KeyChar == '*' ||
                                   e.KeyChar == '&' ||
                                   e.KeyChar == '&' ||
                                   e.KeyChar == '^')
                {
                    e.Handled = true;
                }
                if (Char.IsLetter(e.KeyChar) ||
                    Char.IsPunctuation(e.KeyChar) ||
                    Char.IsSeparator(e.KeyChar) ||
                    Char.IsSymbol(e.KeyChar) ||
                    Char.IsWhiteSpace(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        /// <summary>
        /// A box left empty gets its Value back as text, so it does not stay blank once focus moves
        /// on.
        /// </summary>
        private void nColSep_Leave(object sender, EventArgs e)
        {
            if (sender is NumericUpDown && (sender as Control).Text == "")
                (sender as Control).Text = (sender as NumericUpDown).Value.ToString();
        }

        /// <summary>
        /// Same restore as nColSep_Leave, for the row gap box.
        /// </summary>
        private void nRowsSep_Leave(object sender, EventArgs e)
        {
            if (sender is NumericUpDown && (sender as Control).Text == "")
                (sender as Control).Text = (sender as NumericUpDown).Value.ToString();
        }

        private void nColSep_TextChanged(object sender, EventArgs e)
        {
        }

        private void nRowsSep_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the box's new checked state into PrintEngine._printflag and rebuilds the layout
        /// at once with Prepare, so the layout reflects the choice.
        /// </summary>
        private void checkBox2_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.checkBox2.Checked == true)
            {

                PrintEngine._printflag = true;
            }
            else
                PrintEngine._printflag = false;

            PrintEngine.Prepare();
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The document's printer is taken from the combo box text, so button3 prints to the
            // name shown there.
            printDocument.PrinterSettings.PrinterName = comboBox1.Text;
            // Besides choosing the printer for this document, this changes the Windows default
            // printer for the whole user session, not only for this program. Where winspool.drv
            // is missing (Mono), the document's printer is all that changes.
            try { myPrinters.SetDefaultPrinter(comboBox1.Text); }
            catch (DllNotFoundException) { }

        }
        /// <summary>
        /// Declares the Windows spooler's SetDefaultPrinter. CharSet.Auto picks the Unicode entry
        /// point on current Windows, the call returns false on failure, and SetLastError keeps the
        /// error code for Marshal.GetLastWin32Error.
        /// </summary>
        public static class myPrinters
        {
            [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string Name);
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Shows fixed help text in an information box, explaining what the divide-card-size
            // choice means for printing.
            MessageBox.Show("If you checked divide card size than your card is divided into sides of card otherwise you card is print with original size", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

    }

  
}

namespace ZalviLin
{
    /// <summary>
    /// A transparent control with no drawing of its own: the Opaque style stops it painting a
    /// background, and the transparent extended style lets what lies underneath show through.
    /// </summary>
    public class Diamond : ZalviLin.Controls.UserControl2
    {
        public Diamond()
        {
            // Each construction stores itself in the static field. The static initializer's own
            // new Diamond() sets it first, and any later instance replaces it, so after each
            // construction diamond holds the newest instance.
            diamond = this;
            this.InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, true);
            BackColor = Color.Transparent;

        }

        public static Diamond diamond = new Diamond();
        protected override CreateParams CreateParams
        {
            get
            {
                // 0x20 adds WS_EX_TRANSPARENT, so siblings beneath are painted first, and clearing
                // WS_CLIPCHILDREN lets this control's painting also cover its child controls'
                // areas.
                const int WS_CLIPCHILDREN = 0x02000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;//WS_EX_TRANSPARENT
                cp.Style &= ~WS_CLIPCHILDREN;
                return cp;
            }
        }

        /// <summary>
        /// Releases the designer components before the base control; components stays null unless
        /// the designer adds some.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Diamond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Diamond";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
