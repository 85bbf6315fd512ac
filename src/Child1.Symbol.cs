/*
 * Places a new symbol control on this user control, built from a glyph string and a font family
 * name. The method records the chosen symbol in fields, creates a Wingdingsfont, and switches the
 * tool panel to its symbol layout. It then picks a default fill style for known families and sizes
 * the control to the measured glyph. After wiring the control to PickBox and resizecontrol, it
 * stores a snapshot in temp, hooks the mouse handlers and adds the control. The snapshot must come
 * after sizing so the stored width, height and location are final.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using BarcodeLib;
using System.Xml.Serialization;

namespace ZalviLin
{
    public partial class Child1 : UserControl
    {
        /// <summary>
        /// s is the glyph text and f the font family. f1 is kept in wingfont1, and st is kept in
        /// retshape and later becomes the control's _controlname. The glyph and family go both to
        /// the Wingdingsfont constructor and to its _wingfonttext and _wingfontname fields, which
        /// the snapshot records.
        /// </summary>
        public void retwingfont(string s, Boolean b, string f, Font f1, string st)
        {
            this.Cursor = Cursors.Arrow;
            pencilflag = false;
            wingfonttype = f;
            wingfont = s;
            wingfont1 = f1;
            retshape = st;
            Wingdingsfont wfont = new Wingdingsfont(wingfont,wingfonttype);
            // The instance's hash code becomes its ID here. The same value is assigned to wfont.ID
            // below and saved in the snapshot.
            id = wfont.GetHashCode();
            // The tool panel is switched to its symbol layout: three controls are hidden and three
            // are shown. groupBox2 and groupBox7 are changed further down.
            ToolsProperties.toolsfrm.comboBox3.Visible = false;
            ToolsProperties.toolsfrm.button11.Visible = false;
            ToolsProperties.toolsfrm.button12.Visible = false;
            ToolsProperties.toolsfrm.label22.Visible = true;
            ToolsProperties.toolsfrm.numericUpDown8.Visible = true;
            ToolsProperties.toolsfrm.groupBox6.Visible = true;

            wfont.ID = id;
            // The symbol starts at one fifth of width1 and height2, using integer division. With
            // width1 = 800 and height2 = 600 it is placed at (160, 120).
            wfont.Location = new Point(width1 / 5, height2 / 5);
            // Transparency 255 means fully opaque in a 0–255 alpha range, and the tool border
            // starts off.
            wfont.transparency = 255;
            wfont.toolbordercheck = false;
            
            // Each family block sets both colours to SteelBlue and differs from the others only in
            // hatchstyle, either "Fill Gradient :" or "Fill Color :". The blocks are separate ifs,
            // not else-ifs, so a name matching two blocks would end with the later block's style.
            // A family in no block keeps whatever colours and hatchstyle Wingdingsfont starts
            // with.
            if (wingfonttype == "Birthdaze" || wingfonttype == "FAD Omega Birthday Bats" || wingfonttype == "KR Christmas Candles" || wingfonttype == "Xmas 97" || wingfonttype == "Xmas Clipart" || wingfonttype == "Christmas3" || wingfonttype == "Multicasion")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Gradient :";
            }
            if (wingfonttype == "Carr Balloons" || wingfonttype == "ButtonButton AOE" || wingfonttype == "Komika Bubbles")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Gradient :";
            }
            if (wingfonttype == "BirdsAndFriends" || wingfonttype == "AEZ here ducky, ducky" || wingfonttype == "BirdArt")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
            }
            if (wingfonttype == "Webdings" || wingfonttype == "Wingdings" || wingfonttype == "Wingdings 2")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
            }
            if (wingfonttype == "Destiny's Teddy Dings One" || wingfonttype == "BearBats" || wingfonttype == "TeddyBears2" || wingfonttype == "TeddyBears" || wingfonttype == "Destinys Teddybear Dings Three" || wingfonttype == "TeddyBears")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
            }
            if (wingfonttype == "Easterdc" || wingfonttype == "Bizzy Bunny" || wingfonttype == "")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
                
            }
            if (wingfonttype == "Butterflies" || wingfonttype == "Tribal Butterflies" || wingfonttype == "Butterflies by Darrian")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
            }
            if (wingfonttype == "Peoni Patterns" || wingfonttype == "SVGfont 1" || wingfonttype == "Rosette110621")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
            }
            if (wingfonttype == "Flower Shower" || wingfonttype == "Flowers3" || wingfonttype == "DT Flowers 2" || wingfonttype == "Roses! Roses!" || wingfonttype == "WWFloralCorner")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Gradient :";
            }
            if (wingfonttype == "ChildrenSketchings" || wingfonttype == "Children" || wingfonttype == "KR For Baby B")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :"; 
            }
            if (wingfonttype == "ap_hearts" || wingfonttype == "Celtic Frames" || wingfonttype == "Frames" || wingfonttype == "Frames'n Riboons" || wingfonttype == "Chay's Frames" || wingfonttype == "ap fancy frames")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Gradient :";
            }
            if (wingfonttype == "Super Stars" || wingfonttype == "Symmetric Things 2" || wingfonttype == "WWFreebie")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Gradient :";
            }
            if (wingfonttype == "chamaco" || wingfonttype == "KartoonKutz2" || wingfonttype == "Smurf" || wingfonttype == "SouthBats" )
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
            }
            if (wingfonttype == "Precious Moments" || wingfonttype == "Mickey Ears" || wingfonttype == "Oh, Balloney")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Gradient :";
            }
            if (wingfonttype == "Wingdings 3" || wingfonttype == "Flood")
            {
                wfont.color1 = Color.SteelBlue;
                wfont.color2 = Color.SteelBlue;
                wfont.hatchstyle = "Fill Color :";  
            }


            // This Graphics is used only to measure the glyph, and it is disposed after the sizing
            // step.
            Graphics g=wfont.CreateGraphics();
            ToolsProperties.toolsfrm.groupBox2.Enabled = false;
            ToolsProperties.toolsfrm.groupBox7.Visible = false;
            wfont._controlname = retshape;
            wfont.Control = false;
            wfont._wingfontname = wingfonttype;
            wfont._wingfonttext = wingfont;
            // The glyph is measured with a font whose em size is the smaller side of the control,
            // and the control is resized to the measured box. Example: a 100×80 control gives a
            // size‑80 font. If the glyph measures 119.6×130.2, Convert.ToInt32 rounds that to a
            // 120×130 control. The zero check matters because a Font with size 0 throws
            // ArgumentException.
            int miniwidth = Math.Min(wfont.Width, wfont.Height);
            if (miniwidth != 0)
            {
                Font font = new Font(wingfonttype, miniwidth);
                SizeF fontSize = g.MeasureString(wingfont, font);
                // The temporary font is disposed straight after measuring, since only its size
                // result is kept.
                font.Dispose();
                wfont.Size = new Size(Convert.ToInt32(fontSize.Width), Convert.ToInt32(fontSize.Height));
            }
            g.Dispose();
            // Wiring and resizecontrol run on the already-sized control, before the snapshot is
            // taken.
            PickBox.picbox.WireControl(wfont);
            resizecontrol(wfont, current, ft);

   // This snapshot for undo and saving is taken after sizing and wiring, so it records the final
   // size and location. The 1 passed after the border values is stored with it.
   temp.Add1(new Classinputstore(wfont.BackgroundImage, wfont.Name, wfont.BackColor, wfont.Wordtext, wfont.Width, wfont.Height, wfont.Location, wfont.Font, wfont._wingfonttext, wfont._wingfontname, wfont.Color, wfont.Borderwidth, wfont.Dashstyle, wfont.color1, wfont.color2, wfont.transparency, wfont.rotate, wfont.hatchstyle, wfont.Hatch, wfont.gradientrotate, wfont.forcolor1, wfont.forcolor2, wfont.backcolor1, wfont.backcolor2, wfont.forangle, wfont.backangle, wfont.RotationAngle1, wfont.Text1, wfont.textfont, wfont.Bordercolor1, wfont.Borderwidth1, wfont.Borderstyle1, 
            1, wfont.Forcolorstyle, wfont.Backcolorstyle, wfont.Bordercheck, wfont.Control, wfont.imgpath, wfont.image, wfont.ID, wfont.Brightness, wfont.Gamma, wfont.Contrast, wfont.Hue, wfont.gray, wfont.invert, wfont.flipvertical, wfont.fliphorizontal, wfont.Picturebordercheck, wfont.baralign, wfont.barlblloc, wfont.barsource, wfont.bardataset, wfont.barencode, 
            wfont.barrotate, wfont.enable, wfont.startcap, wfont.endcap, wfont.linedirection, wfont.linepoint1, wfont.linepoint2, wfont.linecolor, wfont.bardata, wfont.barcount, wfont.shadowcheck, wfont.shdwangle1, wfont.shdwangle2, wfont.shdwcolr, wfont.TextOrientation, wfont.toolbordercheck, wfont.stringalign, wfont.txtautochk, wfont.arcstartangle, wfont.arcsweepangle, wfont.toolbordercheck, wfont.stringalign, wfont.txtautochk,wfont.txtshrink, wfont.dupshdw1, wfont.dupshdw2, wfont.barchk,wfont.pencilshape,wfont.duptxtfont));
            // A double click goes to usercontrol_click and a single click goes to click, the same
            // handlers this class uses elsewhere for its controls.
            wfont.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
            wfont.MouseClick += new MouseEventHandler(click);
            // Adding the snapshot changed the document, so it is marked dirty and both undo
            // controls are enabled.
            MainForm.mainfrm.Dirty = true;
            MainForm.mainfrm.un.Enabled = true;
            MainForm.mainfrm.undo.Enabled = true;
            
            // The control is added to Controls only after setup is done. Parent must be set by
            // this point, or the next line would fail on null. Invalidate repaints the area under
            // the new symbol, and BringToFront puts it on top of the existing controls.
            this.Controls.Add(wfont);
            wfont.Parent.Invalidate();
            wfont.BringToFront();
            
            // Colours are adjusted through chngecolor only when dskimg is set. Otherwise the
            // defaults chosen above stay as they are.
            if (dskimg != null)
            {
                    chngecolor();
            }
        }
    }
}
