/*
 * Handles three page-editing commands: filling the background dialog from the current page, moving
 * the selected object to the front or back, and cutting a bitmap to a shape. The dialog and
 * ordering commands test each of the four page controls, Child1.child to Child4.child4, against
 * panel1.Controls and act on every one that is present. If several are present, the last one
 * tested decides what the dialog shows. changeback copies a page's fill, image and border settings
 * into the shared changebackground.chngebackfrm instance, then shows it modally. bringfront and
 * sendback change the selected object's z-order and, through tabindx or tabindx1, its TabIndex.
 * fullshape reads only Child1.child.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalviLin.Controls;
using System.IO;
using System.Drawing.Printing;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
namespace ZalviLin
{
    public partial class MainForm:Form
    {
        #region GetInformation
        /// <summary>
        /// Fills the shared background dialog with the settings of the page in panel1 and then
        /// shows it. The same dialog instance is reused on every call, so each fill branch below
        /// resets the fields that belong to the other fill types. Without that reset, values from
        /// an earlier page or an earlier fill type would stay visible. Any exception, including one
        /// thrown by a NumericUpDown setter, skips ShowDialog and ends in the message box at the
        /// bottom.
        /// </summary>
        public void changeback()
        {
            try
            {
                // ActiveMdiChild is null when no MDI child is active, and it is passed on
                // unchanged in that case.
                Form activechild = this.ActiveMdiChild;
                status = true;
                // The active child form and status, just set to true, are handed to the dialog's
                // retformid before any dialog field is written.
                sendformid method = new sendformid(changebackground.chngebackfrm.retformid);
                method.Invoke(activechild, status);
                method = null;
                method -= new sendformid(changebackground.chngebackfrm.retformid);
                // Clears any image left over from an earlier use of the dialog or another page, so
                // only an Image page supplies backimg below.
                changebackground.chngebackfrm.newimage = null;
                changebackground.chngebackfrm.backimg = null;
                // Each page block loads the border settings first, whatever the fill type is. The
                // fill fields then depend on ctype.
                if (panel1.Controls.Contains(Child1.child))
                {
                    changebackground.chngebackfrm.checkBox1.Checked = Child1.child.borderflag;
                    changebackground.chngebackfrm.textBox7.BackColor = Child1.child.chldbrdrclr;
                    // The dialog shows the stored border width divided by four, so a stored width
                    // of 8 appears as 2. The result must lie between numericUpDown2's Minimum and
                    // Maximum, or the setter throws and the catch below reports the error.
                    changebackground.chngebackfrm.numericUpDown2.Value = Child1.child.chldbrdrwd / 4;
                    // The dash style reaches comboBox3 as the text produced by ToString, not as an
                    // item index.
                    changebackground.chngebackfrm.comboBox3.Text = Child1.child.chlddash.ToString();
                   
                    // ctype selects one of four fill pages. Each branch checks its radio button
                    // and enables exactly one of panel4 to panel7. It also resets the other fill
                    // types' fields to white, 0, empty or "Tile". The comparisons are exact and
                    // case-sensitive, so a ctype that matches none of the four strings leaves
                    // every fill field as the dialog last held it.
                    if (Child1.child.ctype == "Solid Color")
                    {
                        changebackground.chngebackfrm.radioButton1.Checked = true;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox1.BackColor = Child1.child.clr;
                        changebackground.chngebackfrm.panel4.Enabled = true;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    // In the Gradient branch numericUpDown1 is set twice: first to 0 as part of
                    // the reset, then to the stored anstyle value. The page's clr and clrg go into
                    // textBox2 and textBox3.
                    if (Child1.child.ctype == "Gradient")
                    {
                        changebackground.chngebackfrm.radioButton2.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox2.BackColor = Child1.child.clr;
                        changebackground.chngebackfrm.textBox3.BackColor = Child1.child.clrg;
                        // Convert.ToInt64 turns anstyle into a long, and the long widens
                        // implicitly to the decimal that Value expects. A result outside
                        // numericUpDown1's range throws.
                        changebackground.chngebackfrm.numericUpDown1.Value = Convert.ToInt64(Child1.child.anstyle);
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = true;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    // Image is the only fill type that sets backimg, using the page's dskimg. This
                    // is why backimg was nulled before the page checks: it stays null for the
                    // other fill types. imgfiller goes into comboBox1 and imgtext into textBox4.
                    if (Child1.child.ctype == "Image")
                    {
                        changebackground.chngebackfrm.backimg = Child1.child.dskimg;
                        changebackground.chngebackfrm.radioButton3.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox4.Text = Child1.child.imgtext;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.comboBox1.Text = Child1.child.imgfiller;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = true;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    // The Style branch also uses imgfiller, but puts it into comboBox2, which only
                    // this branch writes. It shows clr and clrg in textBox5 and textBox6 rather
                    // than in the gradient boxes.
                    if (Child1.child.ctype == "Style")
                    {
                        changebackground.chngebackfrm.radioButton4.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.comboBox2.Text = Child1.child.imgfiller;
                        changebackground.chngebackfrm.textBox5.BackColor = Child1.child.clr;
                        changebackground.chngebackfrm.textBox6.BackColor = Child1.child.clrg;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = true;
                    }
                }
                // The second page uses the same field mapping. These page checks are independent
                // ifs, so when more than one page is in panel1, this block overwrites whatever the
                // first page's block wrote.
                if (panel1.Controls.Contains(Child2.child2))
                {
                    changebackground.chngebackfrm.checkBox1.Checked = Child2.child2.borderflag;
                    changebackground.chngebackfrm.textBox7.BackColor = Child2.child2.chldbrdrclr;
                    changebackground.chngebackfrm.numericUpDown2.Value = Child2.child2.chldbrdrwd / 4;
                    changebackground.chngebackfrm.comboBox3.Text = Child2.child2.chlddash.ToString();
                  
                    if (Child2.child2.ctype == "Solid Color")
                    {
                        changebackground.chngebackfrm.radioButton1.Checked = true;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox1.BackColor = Child2.child2.clr;
                        changebackground.chngebackfrm.panel4.Enabled = true;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child2.child2.ctype == "Gradient")
                    {
                        changebackground.chngebackfrm.radioButton2.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox2.BackColor = Child2.child2.clr;
                        changebackground.chngebackfrm.textBox3.BackColor = Child2.child2.clrg;
                        changebackground.chngebackfrm.numericUpDown1.Value = Convert.ToInt64(Child2.child2.anstyle);
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = true;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child2.child2.ctype == "Image")
                    {
                        changebackground.chngebackfrm.backimg = Child2.child2.dskimg;
                        changebackground.chngebackfrm.radioButton3.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Text = Child2.child2.imgtext;
                        changebackground.chngebackfrm.comboBox1.Text = Child2.child2.imgfiller;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = true;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child2.child2.ctype == "Style")
                    {
                        changebackground.chngebackfrm.radioButton4.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.comboBox2.Text = Child2.child2.imgfiller;
                        changebackground.chngebackfrm.textBox5.BackColor = Child2.child2.clr;
                        changebackground.chngebackfrm.textBox6.BackColor = Child2.child2.clrg;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = true;
                    }
                }
                // The third page follows the same field mapping and likewise overwrites any
                // earlier page's values.
                if (panel1.Controls.Contains(Child3.child3))
                {
                    changebackground.chngebackfrm.checkBox1.Checked = Child3.child3.borderflag;
                    changebackground.chngebackfrm.textBox7.BackColor = Child3.child3.chldbrdrclr;
                    changebackground.chngebackfrm.numericUpDown2.Value = Child3.child3.chldbrdrwd / 4;
                    changebackground.chngebackfrm.comboBox3.Text = Child3.child3.chlddash.ToString();
                  
                    if (Child3.child3.ctype == "Solid Color")
                    {
                        changebackground.chngebackfrm.radioButton1.Checked = true;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox1.BackColor = Child3.child3.clr;
                        changebackground.chngebackfrm.panel4.Enabled = true;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child3.child3.ctype == "Gradient")
                    {
                        changebackground.chngebackfrm.radioButton2.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox2.BackColor = Child3.child3.clr;
                        changebackground.chngebackfrm.textBox3.BackColor = Child3.child3.clrg;
                        changebackground.chngebackfrm.numericUpDown1.Value = Convert.ToInt64(Child3.child3.anstyle);
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = true;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child3.child3.ctype == "Image")
                    {
                        changebackground.chngebackfrm.backimg = Child3.child3.dskimg;
                        changebackground.chngebackfrm.radioButton3.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Text = Child3.child3.imgtext;
                        changebackground.chngebackfrm.comboBox1.Text = Child3.child3.imgfiller;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = true;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child3.child3.ctype == "Style")
                    {
                        changebackground.chngebackfrm.radioButton4.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.comboBox2.Text = Child3.child3.imgfiller;
                        changebackground.chngebackfrm.textBox5.BackColor = Child3.child3.clr;
                        changebackground.chngebackfrm.textBox6.BackColor = Child3.child3.clrg;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = true;
                    }
                }
                // The fourth page is tested last, so its values are the ones the dialog shows
                // whenever it is present.
                if (panel1.Controls.Contains(Child4.child4))
                {
                    changebackground.chngebackfrm.checkBox1.Checked = Child4.child4.borderflag;
                    changebackground.chngebackfrm.textBox7.BackColor = Child4.child4.chldbrdrclr;
                    changebackground.chngebackfrm.numericUpDown2.Value = Child4.child4.chldbrdrwd / 4;
                    changebackground.chngebackfrm.comboBox3.Text = Child4.child4.chlddash.ToString();
                    
                    if (Child4.child4.ctype == "Solid Color")
                    {
                        changebackground.chngebackfrm.radioButton1.Checked = true;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox1.BackColor = Child4.child4.clr;
                        changebackground.chngebackfrm.panel4.Enabled = true;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child4.child4.ctype == "Gradient")
                    {
                        changebackground.chngebackfrm.radioButton2.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.comboBox1.Text = "Tile";
                        changebackground.chngebackfrm.textBox2.BackColor = Child4.child4.clr;
                        changebackground.chngebackfrm.textBox3.BackColor = Child4.child4.clrg;
                        changebackground.chngebackfrm.numericUpDown1.Value = Convert.ToInt64(Child4.child4.anstyle);
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = true;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child4.child4.ctype == "Image")
                    {
                        changebackground.chngebackfrm.backimg = Child4.child4.dskimg;
                        changebackground.chngebackfrm.radioButton3.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox5.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox6.BackColor = Color.White;
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.textBox4.Text = Child4.child4.imgtext;
                        changebackground.chngebackfrm.comboBox1.Text = Child4.child4.imgfiller;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = true;
                        changebackground.chngebackfrm.panel7.Enabled = false;
                    }
                    if (Child4.child4.ctype == "Style")
                    {
                        changebackground.chngebackfrm.radioButton4.Checked = true;
                        changebackground.chngebackfrm.textBox1.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox2.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox3.BackColor = Color.White;
                        changebackground.chngebackfrm.textBox4.Clear();
                        changebackground.chngebackfrm.numericUpDown1.Value = 0;
                        changebackground.chngebackfrm.comboBox2.Text = Child4.child4.imgfiller;
                        changebackground.chngebackfrm.textBox5.BackColor = Child4.child4.clr;
                        changebackground.chngebackfrm.textBox6.BackColor = Child4.child4.clrg;
                        changebackground.chngebackfrm.panel4.Enabled = false;
                        changebackground.chngebackfrm.panel5.Enabled = false;
                        changebackground.chngebackfrm.panel6.Enabled = false;
                        changebackground.chngebackfrm.panel7.Enabled = true;
                    }
                }
                // ShowDialog blocks until the dialog closes. chngestatus is reset to false only
                // after the dialog closes, and only when nothing above threw.
                changebackground.chngebackfrm.ShowDialog();
                chngestatus = false;
            }
            catch (Exception ex)
            {
                // Errors are reported to the user here and not rethrown, so callers of changeback
                // do not receive an exception from the dialog setup.
                string message = ex.Message + ".";
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }       
       #endregion
        // Bring the Selected control to front
        public int tabindx(UserControl c)
        {
            // Returns one more than the largest TabIndex among c's child controls, so the selected
            // object gets a value above every other object. Index starts at 0, so a container with
            // no children returns 1. Children at 0, 3 and 2 give 4. The foreach casts every child
            // to UserControl2, so a child of any other type throws InvalidCastException.
            int Index = 0;
            foreach (UserControl2 myControl in c.Controls)
            {
                if (Index < myControl.TabIndex)
                {
                    Index = myControl.TabIndex;
                }
            }
            // Adding one puts the result above the current maximum even when several objects share
            // that maximum.
            return Index + 1;
        }

        /// <summary>
        /// Shifts every child's TabIndex up by one, except a child whose Name is exactly
        /// "UserControl2", and returns the smallest value seen, starting from 0. TabIndex cannot be
        /// negative, so Index never drops below 0 and the result is 0. sendback gives that 0 to the
        /// selected object after this shift. Example: children at 0, 1 and 2, with the selected one
        /// at 2, become 1, 2 and 3, and the selected one is then set to 0. The same UserControl2
        /// cast rule as in tabindx applies.
        /// </summary>
        public int tabindx1(UserControl c)
        {
            int Index = 0;
            foreach (UserControl2 myControl in c.Controls)
            {
                if (myControl.Name != "UserControl2")
                {
                    // TabIndex++ reads the property and writes it back. The selected object is
                    // shifted too, but sendback overwrites its value right afterwards.
                    myControl.TabIndex++;
                }
                if (Index > myControl.TabIndex)
                {
                    Index = myControl.TabIndex;
                }
            }
            return Index;
        }

        /// <summary>
        /// Raises the selected object of each page in panel1 to the top of that page's z-order and
        /// gives it a TabIndex above all the others. Tab order then follows stacking order. A page
        /// with no selection is skipped silently. An object whose enable flag is false is left
        /// alone, and only the unlock message is shown.
        /// </summary>
        public void bringfront()
        {
            try
            {
                if (panel1.Controls.Contains(Child1.child))
                {
                    if (Child1.child.selectcontrol != null)
                    {
                        if (Child1.child.selectcontrol.enable)
                        {
                            // tabindx counts the selected object as well, so an object that
                            // already holds the highest index still moves up one. Example: with
                            // indices 0, 1 and 2 and the selected object at 2, it becomes 3.
                            int Index = tabindx(Child1.child);
                            Child1.child.selectcontrol.TabIndex = Index;
                            Child1.child.selectcontrol.BringToFront();
                            // Invalidate makes the page repaint with the new stacking order.
                            Child1.child.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // The remaining pages repeat the same lock check and reordering for their own
                // selected object.
                if (panel1.Controls.Contains(Child2.child2))
                {
                    if (Child2.child2.selectcontrol != null)
                    {
                        if (Child2.child2.selectcontrol.enable)
                        {
                            int Index = tabindx(Child2.child2);
                            Child2.child2.selectcontrol.TabIndex =Index;
                            Child2.child2.selectcontrol.BringToFront();
                            Child2.child2.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (panel1.Controls.Contains(Child3.child3))
                {
                    if (Child3.child3.selectcontrol != null)
                    {
                        if (Child3.child3.selectcontrol.enable)
                        {
                            int Index = tabindx(Child3.child3);
                            Child3.child3.selectcontrol.TabIndex = Index;
                            Child3.child3.selectcontrol.BringToFront();
                            Child3.child3.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (panel1.Controls.Contains(Child4.child4))
                {
                    if (Child4.child4.selectcontrol != null)
                    {
                        if (Child4.child4.selectcontrol.enable)
                        {
                            int Index = tabindx(Child4.child4);
                            Child4.child4.selectcontrol.TabIndex = Index;
                            Child4.child4.selectcontrol.BringToFront();
                            Child4.child4.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message + ".";
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Mirrors bringfront. The selected object goes to the bottom of its page's z-order.
        /// Through tabindx1 it gets TabIndex 0 after every other object has been shifted up by one.
        /// The lock check, the skipping of pages with no selection, and the error reporting are the
        /// same as in bringfront.
        /// </summary>
        public void sendback()
        {
            try
            {
                if (panel1.Controls.Contains(Child1.child))
                {
                    if (Child1.child.selectcontrol != null)
                    {
                        if (Child1.child.selectcontrol.enable)
                        {
                            // tabindx1 must run before the assignment. It performs the shift that
                            // frees index 0, and only then is 0 given to the selected object.
                            int Index = tabindx1(Child1.child);
                            Child1.child.selectcontrol.TabIndex = Index;
                            Child1.child.selectcontrol.SendToBack();
                            Child1.child.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (panel1.Controls.Contains(Child2.child2))
                {
                    if (Child2.child2.selectcontrol != null)
                    {
                        if (Child2.child2.selectcontrol.enable)
                        {
                            int Index = tabindx1(Child2.child2);
                            Child2.child2.selectcontrol.TabIndex = Index;
                            Child2.child2.selectcontrol.SendToBack();
                            Child2.child2.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (panel1.Controls.Contains(Child3.child3))
                {
                    if (Child3.child3.selectcontrol != null)
                    {
                        if (Child3.child3.selectcontrol.enable)
                        {
                            int Index = tabindx1(Child3.child3);
                            Child3.child3.selectcontrol.TabIndex = Index;
                            Child3.child3.selectcontrol.SendToBack();
                            Child3.child3.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (panel1.Controls.Contains(Child4.child4))
                {
                    if (Child4.child4.selectcontrol != null)
                    {
                        if (Child4.child4.selectcontrol.enable)
                        {
                            int Index = tabindx1(Child4.child4);
                            Child4.child4.selectcontrol.TabIndex = Index;
                            Child4.child4.selectcontrol.SendToBack();
                            Child4.child4.Invalidate();
                        }
                        else
                            MessageBox.Show(this, "Please Unlock Object.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message + ".";
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region DISP SHape
        /// <summary>
        /// Returns a new bitmap the size of b. Only the area inside the shape named by gtshpe keeps
        /// b's pixels, and everything outside it is transparent. No try block surrounds this
        /// method, so any exception reaches the caller. The caller owns the returned bitmap and
        /// must dispose of it.
        /// </summary>
        public System.Drawing.Bitmap fullshape(System.Drawing.Bitmap b)
        {
            // The four sizes are 4000, 8000, 6000 and 12000 divided by ft, converted to int and
            // stored in form fields. With ft = 100 they are 40, 80, 60 and 120. In each pair the
            // second value is about twice the first, so the first value is used as an offset from
            // the center and the second as the hole's width. A zero ft makes these lines throw.
            discsize11 = Convert.ToInt32(4000 / Child1.child.ft);
           this.discsize22 = Convert.ToInt32(8000 / Child1.child.ft);
            this.minidiscsize1 = Convert.ToInt32(6000 / Child1.child.ft);
            this.minidiscsize2 = Convert.ToInt32(12000 / Child1.child.ft);            
            // new Bitmap(b) copies b into a separate bitmap, so the clearing and filling below
            // leave b unchanged.
            Bitmap image = new Bitmap(b);
            // The brush is created while image still holds the picture. gr.Clear then wipes image,
            // and filling the path with this brush paints the picture back only inside the shape.
            TextureBrush txtrbrsh = new TextureBrush(image, new Rectangle(0,0,image.Width,image.Height));          
            Graphics gr = Child1.child.CreateGraphics();
            gr.Dispose();
            // All drawing goes into the copied bitmap. The anti-aliasing and quality settings
            // smooth the shape's edge.
            gr = Graphics.FromImage(image);
            gr.SmoothingMode = SmoothingMode.AntiAlias;
            gr.TextRenderingHint = TextRenderingHint.AntiAlias;
            gr.CompositingQuality = CompositingQuality.HighQuality;
            gr.InterpolationMode = InterpolationMode.HighQualityBilinear;
           Rectangle rtn = new Rectangle(0, 0, image.Width, image.Height);
            GraphicsPath grphc = new GraphicsPath();
            // Clearing to transparent means every pixel the path does not cover stays transparent.
            // A gtshpe that matches none of the five names therefore returns a fully transparent
            // bitmap.
            gr.Clear(Color.Transparent);
            if (Child1.child.gtshpe == "Rectangle")
            {               
            grphc.AddRectangle(rtn);              
            gr.FillPath(txtrbrsh, grphc);           
            }
           if (Child1.child.gtshpe == "Rounded Rectangle")
            {               
           // The unused path is disposed before it is replaced by the one from
           // RoundedRectangle.Create. That call receives the full bitmap bounds and 15.
           grphc.Dispose();
           grphc = RoundedRectangle.Create(0, 0, image.Width, image.Height, 15);               
           gr.FillPath(txtrbrsh, grphc);                
            }
           if (Child1.child.gtshpe == "Ellipse")
            {                
           grphc.AddEllipse(0, 0, image.Width, image.Height);              
           gr.FillPath(txtrbrsh, grphc);             
            }
            // The disc shapes put a small centered ellipse and the full-size ellipse into one
            // path. GraphicsPath's default Alternate fill mode leaves the area covered by both
            // ellipses unfilled, which gives a ring with a transparent hole. Example: a 400 × 400
            // bitmap with ft = 100 gives x = y = 200 − 40 = 160 and an 80-pixel hole from 160 to
            // 240.
            if (Child1.child.gtshpe == "Standard Size (120 * 120)")
            {
                int x = image.Width / 2 - discsize11;
                int y = image.Height / 2 - discsize11;
                grphc.AddEllipse(x, y, discsize22, discsize22);
                grphc.AddEllipse(0, 0, image.Width, image.Height);               
                gr.FillPath(txtrbrsh, grphc);                      
            }
            // The mini disc uses the same construction with the larger offset and width. With ft =
            // 100 on a 400 × 400 bitmap, the hole runs from 140 to 260.
            if (Child1.child.gtshpe == "Mini Size (80 * 80)")
            {
                int x = image.Width / 2 - minidiscsize1;
                int y = image.Height / 2 - minidiscsize1;
                grphc.AddEllipse(x, y, minidiscsize2, minidiscsize2);
                grphc.AddEllipse(0, 0, image.Width, image.Height);
                gr.FillPath(txtrbrsh, grphc);                      
            }
            // The brush, Graphics and path are released here. The returned image is not disposed,
            // so it stays usable for the caller.
            txtrbrsh.Dispose();
            gr.Dispose();
            grphc.Dispose();
            return image;
        }
       #endregion


        /// <summary>
        /// Offsetting a point at the origin by c.Location yields a point equal to c.Location, in
        /// the coordinates of c's parent.
        /// </summary>
        private Point LocationOnClient(UserControl2 c)
        {
            Point p = new Point(0, 0);
            p.Offset(c.Location);
            return p;
        }
        /// <summary>
        /// Stores w and h in childwd and childht without checking them. Any error is shown in a
        /// message box and not rethrown.
        /// </summary>
        public void childhtwd(int w, int h)
        {
            try
            {
                this.childwd = w;
                this.childht = h;
            }
            catch (Exception e)
            {
                string msreg = e.Message + ".";
                MessageBox.Show(this, msreg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
