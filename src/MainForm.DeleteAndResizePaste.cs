/*
 * Deletes the selected element from whichever of four canvases (Child1 to Child4) is shown in
 * panel1, and rescales one element by a ratio. delete first sets the paste commands on or off
 * according to mainfrm.copypastecontrol. Then, for each canvas present, it handles a selection
 * whose enable flag is true: it records a Classinputstore snapshot in that canvas's own undo store
 * (temp, temp1, temp2 or temp3), removes the element, clears the selection, turns undo on and redo
 * off, and resets controlflag on all four canvases. resizepaste multiplies an element's size, font
 * size and location by f / i, and for some Wingdingsfont elements it also scales the sangle values
 * on Wingdingsfont.wingshape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ZalviLin.Properties;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using ZalviLin.Controls;

namespace ZalviLin
{
	public partial class MainForm : Form
    {
        /// <summary>
        /// Deletes at most one element per canvas, the current selectcontrol, and only when that
        /// element's enable flag is true. When nothing is selected, the call still updates the
        /// paste commands and then changes nothing else.
        /// </summary>
        public void delete()
        {
          

            // The whole sequence sits inside one try block. Any exception, from paste syncing,
            // snapshotting or removal, is shown as its message plus a period, and delete then
            // returns normally.
            try
            {
                // This runs on every call, even when nothing gets deleted. It keeps the four paste
                // items in step with whether mainfrm.copypastecontrol currently holds an element.
                if (mainfrm.copypastecontrol != null)
                {
                    Child1.child.Paste.Enabled=true;
                    mainfrm.pastecon.Enabled = true;
                    mainfrm.PasteControl.Enabled = true;
                    Child1.child.pastetoolStripMenuItem1.Enabled = true;
                }
                else
                {
                    // No element is held for pasting, so all four paste items are greyed out.
                    Child1.child.Paste.Enabled = false;
                    Child1.child.pastetoolStripMenuItem1.Enabled = false;
                    mainfrm.pastecon.Enabled = false;
                    mainfrm.PasteControl.Enabled = false;
                }
                // The four canvas checks are separate if statements, not else-if. Each canvas that
                // is currently a child of panel1 is checked on its own, so one call could delete
                // from more than one canvas.
                if (panel1.Controls.Contains(Child1.child))
                {
                    // With no selection on this canvas, the block is skipped silently. After a
                    // delete this field is null, so calling delete a second time does nothing
                    // here.
                    if (Child1.child.selectcontrol != null)
                    {
                        // A selection whose enable is false is treated as locked. It is not
                        // removed, and the else branch asks the user to unlock it.
                        if (Child1.child.selectcontrol.enable == true)
                        {
                            // The snapshot must be taken before the element is removed and its
                            // selection cleared, because every property is read from
                            // selectcontrol. After the removal that reference is null, and reading it
                            // would throw.
                            Child1.child.temp.Add1(new Classinputstore(Child1.child.selectcontrol.BackgroundImage, Child1.child.selectcontrol.Name, Child1.child.selectcontrol.BackColor, Child1.child.selectcontrol.Wordtext, Child1.child.selectcontrol.Width, Child1.child.selectcontrol.Height, Child1.child.selectcontrol.Location, Child1.child.selectcontrol.Font, Child1.child.selectcontrol._wingfonttext, Child1.child.selectcontrol._wingfontname, Child1.child.selectcontrol.Color, Child1.child.selectcontrol.Borderwidth, Child1.child.selectcontrol.Dashstyle, Child1.child.selectcontrol.color1, Child1.child.selectcontrol.color2, Child1.child.selectcontrol.transparency, Child1.child.selectcontrol.rotate, Child1.child.selectcontrol.hatchstyle, Child1.child.selectcontrol.Hatch, Child1.child.selectcontrol.gradientrotate, Child1.child.selectcontrol.forcolor1, Child1.child.selectcontrol.forcolor2, Child1.child.selectcontrol.backcolor1, Child1.child.selectcontrol.backcolor2, Child1.child.selectcontrol.forangle, Child1.child.selectcontrol.backangle, Child1.child.selectcontrol.RotationAngle1, Child1.child.selectcontrol.Text1, Child1.child.selectcontrol.textfont, Child1.child.selectcontrol.Bordercolor1, Child1.child.selectcontrol.Borderwidth1, Child1.child.selectcontrol.Borderstyle1, 4, Child1.child.selectcontrol.Forcolorstyle, Child1.child.selectcontrol.Backcolorstyle, Child1.child.selectcontrol.Bordercheck, Child1.child.selectcontrol.Control, Child1.child.selectcontrol.imgpath, Child1.child.selectcontrol.image, Child1.child.selectcontrol.ID, Child1.child.selectcontrol.Brightness, Child1.child.selectcontrol.Gamma, Child1.child.selectcontrol.Contrast, Child1.child.selectcontrol.Hue, Child1.child.selectcontrol.gray, Child1.child.selectcontrol.invert, Child1.child.selectcontrol.flipvertical, Child1.child.selectcontrol.fliphorizontal, Child1.child.selectcontrol.Picturebordercheck, Child1.child.selectcontrol.baralign, Child1.child.selectcontrol.barlblloc, Child1.child.selectcontrol.barsource, Child1.child.selectcontrol.bardataset, Child1.child.selectcontrol.barencode, Child1.child.selectcontrol.barrotate, Child1.child.selectcontrol.enable, Child1.child.selectcontrol.startcap, Child1.child.selectcontrol.endcap, Child1.child.selectcontrol.linedirection, Child1.child.selectcontrol.linepoint1, Child1.child.selectcontrol.linepoint2, Child1.child.selectcontrol.linecolor, Child1.child.selectcontrol.bardata, Child1.child.selectcontrol.barcount,Child1.child.selectcontrol.shadowcheck,Child1.child.selectcontrol.shdwangle1, Child1.child.selectcontrol.shdwangle2, Child1.child.selectcontrol.shdwcolr, Child1.child.selectcontrol.TextOrientation,Child1.child.selectcontrol.toolbordercheck,Child1.child.selectcontrol.stringalign,Child1.child.selectcontrol.txtautochk,Child1.child.selectcontrol.arcstartangle,Child1.child.selectcontrol.arcsweepangle, Child1.child.selectcontrol.toolbordercheck, Child1.child.selectcontrol.stringalign, Child1.child.selectcontrol.txtautochk, Child1.child.selectcontrol.txtshrink,Child1.child.selectcontrol.dupshdw1,Child1.child.selectcontrol.dupshdw2,Child1.child.selectcontrol.barchk,Child1.child.selectcontrol.pencilshape,Child1.child.selectcontrol.duptxtfont));

                                // The pick box handles are removed while the element is still on
                                // the canvas and still selected.
                                PickBox.picbox.removehandles();
                            // The live element leaves the canvas's control collection. From here
                            // on, the snapshot just added to temp is the only record of its
                            // properties that an undo can work from.
                            Child1.child.Controls.Remove(Child1.child.selectcontrol);
                            // Clearing the selection stops later actions from acting on a control
                            // that is no longer on the canvas, and it makes the null check above
                            // skip on the next call.
                            Child1.child.selectcontrol = null;
                           
                            
                            // The undo store now holds at least the entry just added, so both undo
                            // items are enabled.
                            un.Enabled = true;
                            undo.Enabled = true;
                            // A new delete starts a fresh branch of history, so both redo items
                            // are switched off.
                            this.Redo.Enabled = false;
                            this.re.Enabled = false;
                            // On this canvas disable() runs after the undo and redo updates. The
                            // other three canvases call it first, before the handles are removed.
                            disable();
                            // controlflag is reset on all four canvases, not just the one that
                            // lost its element, so no canvas keeps that flag set after a delete.
                            Child1.child.controlflag = false;
                            Child2.child2.controlflag = false;
                            Child3.child3.controlflag = false;
                            Child4.child4.controlflag = false;
                            // The canvas is repainted so the area the removed element covered is
                            // redrawn.
                            Child1.child.Invalidate();
                        }
                        else
                        {
                            // This message is modal and owned by the main form, and nothing is
                            // deleted.
                            System.Windows.Forms.MessageBox.Show(this, "Please unlock control to Delete.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }


                }
                // This follows the same sequence as the first canvas, but the snapshot goes into
                // this canvas's store, temp1.
                if(panel1.Controls.Contains(Child2.child2))
                {
                    if (Child2.child2.selectcontrol != null)
                    {
                        if (Child2.child2.selectcontrol.enable == true)
                        {
                            // The argument order must match the Classinputstore constructor used
                            // in all four blocks, including the literal 4 in the same position.
                            // Undo reads the values back in that order.
                            Child2.child2.temp1.Add1(new Classinputstore(Child2.child2.selectcontrol.BackgroundImage, Child2.child2.selectcontrol.Name, Child2.child2.selectcontrol.BackColor, Child2.child2.selectcontrol.Wordtext, Child2.child2.selectcontrol.Width, Child2.child2.selectcontrol.Height, Child2.child2.selectcontrol.Location, Child2.child2.selectcontrol.Font, Child2.child2.selectcontrol._wingfonttext, Child2.child2.selectcontrol._wingfontname, Child2.child2.selectcontrol.Color, Child2.child2.selectcontrol.Borderwidth, Child2.child2.selectcontrol.Dashstyle, Child2.child2.selectcontrol.color1, Child2.child2.selectcontrol.color2, Child2.child2.selectcontrol.transparency, Child2.child2.selectcontrol.rotate, Child2.child2.selectcontrol.hatchstyle, Child2.child2.selectcontrol.Hatch, Child2.child2.selectcontrol.gradientrotate, Child2.child2.selectcontrol.forcolor1, Child2.child2.selectcontrol.forcolor2, Child2.child2.selectcontrol.backcolor1, Child2.child2.selectcontrol.backcolor2, Child2.child2.selectcontrol.forangle, Child2.child2.selectcontrol.backangle, Child2.child2.selectcontrol.RotationAngle1, Child2.child2.selectcontrol.Text1, Child2.child2.selectcontrol.textfont, Child2.child2.selectcontrol.Bordercolor1, Child2.child2.selectcontrol.Borderwidth1, Child2.child2.selectcontrol.Borderstyle1, 4, Child2.child2.selectcontrol.Forcolorstyle, Child2.child2.selectcontrol.Backcolorstyle, Child2.child2.selectcontrol.Bordercheck, Child2.child2.selectcontrol.Control, Child2.child2.selectcontrol.imgpath, Child2.child2.selectcontrol.image, Child2.child2.selectcontrol.ID, Child2.child2.selectcontrol.Brightness, Child2.child2.selectcontrol.Gamma, Child2.child2.selectcontrol.Contrast, Child2.child2.selectcontrol.Hue, Child2.child2.selectcontrol.gray, Child2.child2.selectcontrol.invert, Child2.child2.selectcontrol.flipvertical, Child2.child2.selectcontrol.fliphorizontal, Child2.child2.selectcontrol.Picturebordercheck, Child2.child2.selectcontrol.baralign, Child2.child2.selectcontrol.barlblloc, Child2.child2.selectcontrol.barsource, Child2.child2.selectcontrol.bardataset, Child2.child2.selectcontrol.barencode, Child2.child2.selectcontrol.barrotate, Child2.child2.selectcontrol.enable, Child2.child2.selectcontrol.startcap, Child2.child2.selectcontrol.endcap, Child2.child2.selectcontrol.linedirection, Child2.child2.selectcontrol.linepoint1, Child2.child2.selectcontrol.linepoint2, Child2.child2.selectcontrol.linecolor, Child2.child2.selectcontrol.bardata, Child2.child2.selectcontrol.barcount,Child2.child2.selectcontrol.shadowcheck,Child2.child2.selectcontrol.shdwangle1, Child2.child2.selectcontrol.shdwangle2, Child2.child2.selectcontrol.shdwcolr, Child2.child2.selectcontrol.TextOrientation,Child2.child2.selectcontrol.toolbordercheck,Child2.child2.selectcontrol.stringalign,Child2.child2.selectcontrol.txtautochk,Child2.child2.selectcontrol.arcstartangle,Child2.child2.selectcontrol.arcsweepangle,Child2.child2.selectcontrol.toolbordercheck, Child2.child2.selectcontrol.stringalign, Child2.child2.selectcontrol.txtautochk, Child2.child2.selectcontrol.txtshrink,Child2.child2.selectcontrol.dupshdw1,Child2.child2.selectcontrol.dupshdw2,Child2.child2.selectcontrol.barchk,Child2.child2.selectcontrol.pencilshape,Child2.child2.selectcontrol.duptxtfont));
                            // Here disable() runs before the handles are removed and before the
                            // element is taken off the canvas.
                            disable();
                            PickBox.picbox.removehandles();
                            Child2.child2.Controls.Remove(Child2.child2.selectcontrol);
                            Child2.child2.selectcontrol = null;
                            un.Enabled = true;
                            undo.Enabled = true;
                            this.Redo.Enabled = false;
                            this.re.Enabled = false;
                            Child1.child.controlflag = false;
                            Child2.child2.controlflag = false;
                            Child3.child3.controlflag = false;
                            Child4.child4.controlflag = false;
                            Child2.child2.Invalidate();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(this, "Please unlock control to Delete.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }


                }
                // This is the third canvas, and its snapshots go into temp2.
                if (panel1.Controls.Contains(Child3.child3))
                {
                    if (Child3.child3.selectcontrol != null)
                    {
                        if (Child3.child3.selectcontrol.enable == true)
                        {
                            // The snapshot is taken before disable(), removehandles() and the
                            // removal, while selectcontrol still refers to the live element.
                            Child3.child3.temp2.Add1(new Classinputstore(Child3.child3.selectcontrol.BackgroundImage, Child3.child3.selectcontrol.Name, Child3.child3.selectcontrol.BackColor, Child3.child3.selectcontrol.Wordtext, Child3.child3.selectcontrol.Width, Child3.child3.selectcontrol.Height, Child3.child3.selectcontrol.Location, Child3.child3.selectcontrol.Font, Child3.child3.selectcontrol._wingfonttext, Child3.child3.selectcontrol._wingfontname, Child3.child3.selectcontrol.Color, Child3.child3.selectcontrol.Borderwidth, Child3.child3.selectcontrol.Dashstyle, Child3.child3.selectcontrol.color1, Child3.child3.selectcontrol.color2, Child3.child3.selectcontrol.transparency, Child3.child3.selectcontrol.rotate, Child3.child3.selectcontrol.hatchstyle, Child3.child3.selectcontrol.Hatch, Child3.child3.selectcontrol.gradientrotate, Child3.child3.selectcontrol.forcolor1, Child3.child3.selectcontrol.forcolor2, Child3.child3.selectcontrol.backcolor1, Child3.child3.selectcontrol.backcolor2, Child3.child3.selectcontrol.forangle, Child3.child3.selectcontrol.backangle, Child3.child3.selectcontrol.RotationAngle1, Child3.child3.selectcontrol.Text1, Child3.child3.selectcontrol.textfont, Child3.child3.selectcontrol.Bordercolor1, Child3.child3.selectcontrol.Borderwidth1, Child3.child3.selectcontrol.Borderstyle1, 4, Child3.child3.selectcontrol.Forcolorstyle, Child3.child3.selectcontrol.Backcolorstyle, Child3.child3.selectcontrol.Bordercheck, Child3.child3.selectcontrol.Control, Child3.child3.selectcontrol.imgpath, Child3.child3.selectcontrol.image, Child3.child3.selectcontrol.ID, Child3.child3.selectcontrol.Brightness, Child3.child3.selectcontrol.Gamma, Child3.child3.selectcontrol.Contrast, Child3.child3.selectcontrol.Hue, Child3.child3.selectcontrol.gray, Child3.child3.selectcontrol.invert, Child3.child3.selectcontrol.flipvertical, Child3.child3.selectcontrol.fliphorizontal, Child3.child3.selectcontrol.Picturebordercheck, Child3.child3.selectcontrol.baralign, Child3.child3.selectcontrol.barlblloc, Child3.child3.selectcontrol.barsource, Child3.child3.selectcontrol.bardataset, Child3.child3.selectcontrol.barencode, Child3.child3.selectcontrol.barrotate, Child3.child3.selectcontrol.enable, Child3.child3.selectcontrol.startcap, Child3.child3.selectcontrol.endcap, Child3.child3.selectcontrol.linedirection, Child3.child3.selectcontrol.linepoint1, Child3.child3.selectcontrol.linepoint2, Child3.child3.selectcontrol.linecolor, Child3.child3.selectcontrol.bardata, Child3.child3.selectcontrol.barcount,Child3.child3.selectcontrol.shadowcheck,Child3.child3.selectcontrol.shdwangle1, Child3.child3.selectcontrol.shdwangle2, Child3.child3.selectcontrol.shdwcolr, Child3.child3.selectcontrol.TextOrientation,Child3.child3.selectcontrol.toolbordercheck,Child3.child3.selectcontrol.stringalign,Child3.child3.selectcontrol.txtautochk,Child3.child3.selectcontrol.arcstartangle,Child3.child3.selectcontrol.arcsweepangle,Child3.child3.selectcontrol.toolbordercheck, Child3.child3.selectcontrol.stringalign, Child3.child3.selectcontrol.txtautochk, Child3.child3.selectcontrol.txtshrink,Child3.child3.selectcontrol.dupshdw1,Child3.child3.selectcontrol.dupshdw2,Child3.child3.selectcontrol.barchk,Child3.child3.selectcontrol.pencilshape,Child3.child3.selectcontrol.duptxtfont));
                            disable();
                            PickBox.picbox.removehandles();
                            Child3.child3.Controls.Remove(Child3.child3.selectcontrol);
                            Child3.child3.selectcontrol = null;
                            un.Enabled = true;
                            undo.Enabled = true;
                            this.Redo.Enabled = false;
                            this.re.Enabled = false;
                            Child1.child.controlflag = false;
                            Child2.child2.controlflag = false;
                            Child3.child3.controlflag = false;
                            Child4.child4.controlflag = false;
                            Child3.child3.Invalidate();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(this, "Please unlock control to Delete.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }


                }
                // This is the fourth canvas, and its snapshots go into temp3.
                if (panel1.Controls.Contains(Child4.child4))
                {
                    if (Child4.child4.selectcontrol != null)
                    {
                        if (Child4.child4.selectcontrol.enable == true)
                        {
                            // The property list is the same as on the other canvases, so an entry
                            // in any of the four stores is built the same way.
                            Child4.child4.temp3.Add1(new Classinputstore(Child4.child4.selectcontrol.BackgroundImage, Child4.child4.selectcontrol.Name, Child4.child4.selectcontrol.BackColor, Child4.child4.selectcontrol.Wordtext, Child4.child4.selectcontrol.Width, Child4.child4.selectcontrol.Height, Child4.child4.selectcontrol.Location, Child4.child4.selectcontrol.Font, Child4.child4.selectcontrol._wingfonttext, Child4.child4.selectcontrol._wingfontname, Child4.child4.selectcontrol.Color, Child4.child4.selectcontrol.Borderwidth, Child4.child4.selectcontrol.Dashstyle, Child4.child4.selectcontrol.color1, Child4.child4.selectcontrol.color2, Child4.child4.selectcontrol.transparency, Child4.child4.selectcontrol.rotate, Child4.child4.selectcontrol.hatchstyle, Child4.child4.selectcontrol.Hatch, Child4.child4.selectcontrol.gradientrotate, Child4.child4.selectcontrol.forcolor1, Child4.child4.selectcontrol.forcolor2, Child4.child4.selectcontrol.backcolor1, Child4.child4.selectcontrol.backcolor2, Child4.child4.selectcontrol.forangle, Child4.child4.selectcontrol.backangle, Child4.child4.selectcontrol.RotationAngle1, Child4.child4.selectcontrol.Text1, Child4.child4.selectcontrol.textfont, Child4.child4.selectcontrol.Bordercolor1, Child4.child4.selectcontrol.Borderwidth1, Child4.child4.selectcontrol.Borderstyle1, 4, Child4.child4.selectcontrol.Forcolorstyle, Child4.child4.selectcontrol.Backcolorstyle, Child4.child4.selectcontrol.Bordercheck, Child4.child4.selectcontrol.Control, Child4.child4.selectcontrol.imgpath, Child4.child4.selectcontrol.image, Child4.child4.selectcontrol.ID, Child4.child4.selectcontrol.Brightness, Child4.child4.selectcontrol.Gamma, Child4.child4.selectcontrol.Contrast, Child4.child4.selectcontrol.Hue, Child4.child4.selectcontrol.gray, Child4.child4.selectcontrol.invert, Child4.child4.selectcontrol.flipvertical, Child4.child4.selectcontrol.fliphorizontal, Child4.child4.selectcontrol.Picturebordercheck, Child4.child4.selectcontrol.baralign, Child4.child4.selectcontrol.barlblloc, Child4.child4.selectcontrol.barsource, Child4.child4.selectcontrol.bardataset, Child4.child4.selectcontrol.barencode, Child4.child4.selectcontrol.barrotate, Child4.child4.selectcontrol.enable, Child4.child4.selectcontrol.startcap, Child4.child4.selectcontrol.endcap, Child4.child4.selectcontrol.linedirection, Child4.child4.selectcontrol.linepoint1, Child4.child4.selectcontrol.linepoint2, Child4.child4.selectcontrol.linecolor, Child4.child4.selectcontrol.bardata, Child4.child4.selectcontrol.barcount,Child4.child4.selectcontrol.shadowcheck,Child4.child4.selectcontrol.shdwangle1, Child4.child4.selectcontrol.shdwangle2, Child4.child4.selectcontrol.shdwcolr, Child4.child4.selectcontrol.TextOrientation,Child4.child4.selectcontrol.toolbordercheck,Child4.child4.selectcontrol.stringalign,Child4.child4.selectcontrol.txtautochk,Child4.child4.selectcontrol.arcstartangle,Child4.child4.selectcontrol.arcsweepangle, Child4.child4.selectcontrol.toolbordercheck, Child4.child4.selectcontrol.stringalign, Child4.child4.selectcontrol.txtautochk, Child4.child4.selectcontrol.txtshrink,Child4.child4.selectcontrol.dupshdw1,Child4.child4.selectcontrol.dupshdw2,Child4.child4.selectcontrol.barchk,Child4.child4.selectcontrol.pencilshape,Child4.child4.selectcontrol.duptxtfont));
                            disable();
                            PickBox.picbox.removehandles();
                            Child4.child4.Controls.Remove(Child4.child4.selectcontrol);
                            Child4.child4.selectcontrol = null;
                            un.Enabled = true;
                            undo.Enabled = true;
                            this.Redo.Enabled = false;
                            this.re.Enabled = false;
                            Child1.child.controlflag = false;
                            Child2.child2.controlflag = false;
                            Child3.child3.controlflag = false;
                            Child4.child4.controlflag = false;
                            Child4.child4.Invalidate();
                        }
                       else
                        {
                            System.Windows.Forms.MessageBox.Show(this, "Please unlock control to Delete.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }


                }
            
            }

            catch (Exception ex)
            {
                // The exception text is shown in a message box instead of being raised again, so a
                // failed delete never reaches the caller.
                System.Windows.Forms.MessageBox.Show(this, ex.Message + ".", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

        }
      
        /// <summary>
        /// Scales element c by the ratio f / i. For example, i = 100 and f = 150 grows every scaled
        /// value by 1.5 times. Each result goes through Convert.ToInt32, which rounds to the
        /// nearest whole number and rounds halves to even (2.5 becomes 2, 3.5 becomes 4). An i of
        /// zero makes the quotient infinite or NaN, and Convert.ToInt32 then throws
        /// OverflowException.
        /// </summary>
        public void resizepaste(double i, int f,ZalviLin.Controls.UserControl2 c)
        {
            // The comparison is exact and case-sensitive. An element named "UserControl2" keeps
            // its size and font, and only its location is scaled below.
            if (c.Name != "UserControl2")
            {
                // tfont.Size is a float, so the product stays fractional until the rounding. For
                // example, 8.25 * 150 / 100 = 12.375, which gives fsize 12. A size of 1 with f =
                // 25 and i = 100 gives 0.25, which rounds to 0.
                int fsize = Convert.ToInt32(((c.tfont.Size) * f) / i);
                // Width * f and Height * f are multiplied as int before the division by the double
                // i. For example, 80 x 40 with f = 150 and i = 100 becomes 120 x 60.
                c.Size = new Size(Convert.ToInt32(((c.Size.Width) * f) / i), Convert.ToInt32(((c.Size.Height) * f) / i));



                // new Font throws ArgumentException for a size of zero or less. A scaled size that
                // rounds to 0 or below therefore falls back to a fixed 3-point font with the same
                // family and style.
                if (fsize <= 0)
                {
                    c.tfont = new Font(c.tfont.FontFamily, 3f, c.tfont.Style);
                }
                else
                {
                    // The size is the same rounded value as fsize, so the font always ends up a
                    // whole number of points. For example, 12.375 becomes a 12-point font.
                    c.tfont = new Font(c.tfont.FontFamily, Convert.ToInt32(((c.tfont.Size) * f) / i), c.tfont.Style);
                }
            }
           // The location is scaled for every element, including one named "UserControl2". A point
           // at (40, 20) with f = 150 and i = 100 moves to (60, 30).
           c.Location = new Point(Convert.ToInt32(((c.Location.X) * f) / i),
                                                Convert.ToInt32(((c.Location.Y) * f) / i));
            
            // Extra values are scaled only when the element's Name is exactly "Wingdingsfont" and
            // its shadowcheck is true.
            if (c.Name == "Wingdingsfont")
            {
                if (c.shadowcheck == true)
                {

                    // These are sangle1 and sangle2 on the static Wingdingsfont.wingshape, not
                    // fields of c, and they use the same ratio and rounding. For example, 10 with
                    // f = 150 and i = 100 becomes 15.
                    Wingdingsfont.wingshape.sangle1 = Convert.ToInt32((Wingdingsfont.wingshape.sangle1 * f) / i);
                    Wingdingsfont.wingshape.sangle2 = Convert.ToInt32((Wingdingsfont.wingshape.sangle2 * f) / i);

                }
            }
           


        }
    }
    }
