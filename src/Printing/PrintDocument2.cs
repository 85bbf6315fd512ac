/*
 * When a profile is picked in the list box, its paper size, margins and orientation are shown in
 * millimetres and its separator sizes in the spin boxes. It then becomes PrintEngine's format, and
 * the Delete button is set for that selection.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Drawing.Printing;
using System.Runtime.InteropServices;



namespace ZalviLin.Printing
{
    [ComVisible(true)]
    public partial class PrintDocument2 : Form
    {
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PrintFormat Format = (PrintFormat)listBox1.SelectedItem;
                this.tbPaper.Text = Format.PageSettings.PaperSize.PaperName;
                // Either branch leaves the box reading "Portrait", and a landscape profile is
                // switched to portrait on the list item's own PageSettings.
                if (Format.PageSettings.Landscape)
                {
                    this.tbDirection.Text = "Portrait";
                    Format.PageSettings.Landscape = false;
                }
                else
                    this.tbDirection.Text = Format.PageSettings.Landscape ? "Landscape" : "Portrait";
                // Sizes are in hundredths of an inch, so multiplying by 0.254 gives millimetres. A
                // width of 827 becomes 210.058, which rounds to 210.
                this.tbHeight.Text = Convert.ToInt32(Format.PageSettings.PaperSize.Height * 0.254).ToString();
                this.tbWidth.Text = Convert.ToInt32(Format.PageSettings.PaperSize.Width * 0.254).ToString();
                this.tbMarginB.Text = Convert.ToInt32(Format.PageSettings.Margins.Bottom * 0.254).ToString();
                this.tbMarginTop.Text = Convert.ToInt32(Format.PageSettings.Margins.Top * 0.254).ToString();
                this.tbMarginRight.Text = Convert.ToInt32(Format.PageSettings.Margins.Right * 0.254).ToString();
                this.tbMarginL.Text = Convert.ToInt32(Format.PageSettings.Margins.Left * 0.254).ToString();
                // A NumericUpDown throws on values outside its Minimum and Maximum, which lands in
                // the catch below.
                this.nColSep.Value = Convert.ToDecimal(Format.ColumnsSepWidth);
                this.nRowsSep.Value = Convert.ToDecimal(Format.RowsSepHeight);
                // This is reached only if every step above succeeded.
                PrintEngine.Format = Format;
            }
            catch (Exception)
            {
                // Any exception shows this message, including the one from a null selection.
                MessageBox.Show("Printer not installed", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // This runs even when the try block failed. Delete stays disabled for the profile
            // named "Default Profile", while no profile is selected, and whenever the list holds
            // one entry or fewer.
            if (listBox1.Items.Count > 1 && listBox1.SelectedItem != null && ((PrintFormat)listBox1.SelectedItem).Name != "Default Profile")
                Delete.Enabled = true;
            else
                Delete.Enabled = false;
        }
    }
}
