/*
 * Adds one new element to the design surface when a tool is picked. gettoolshape compares the tool
 * name against fixed strings, builds the matching control with starting colours, fonts, sizes and
 * text, and places it on this surface. Each branch follows the same path: assign an ID, set
 * defaults, adjust which parts of the shared ToolsProperties form are shown, pass the control to
 * the PickBox singleton and to resizecontrol, record a Classinputstore snapshot in temp, hook the
 * double-click and click handlers, mark the main form dirty with its undo controls enabled, then
 * add the control to this surface and raise it to the top. State shared between calls lives in the
 * fields retshape, id and pencilflag, and in the singletons MainForm.mainfrm,
 * ToolsProperties.toolsfrm, PickBox.picbox and dataset.datasetfrm, which must exist before the
 * method runs. Any exception thrown while building an element is caught and shown as a message
 * box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalviLin.Controls;

namespace ZalviLin
{
  public partial class Child1 : UserControl
  {
    /// <summary>
    /// Takes a tool name and creates at most one element, because the branches compare against
    /// distinct literals using case-sensitive ordinal string equality. A name that matches no
    /// branch adds nothing, but the setup lines before the try still run, and so does the closing
    /// dskimg check. The branches are separate ifs rather than else-ifs, so every comparison is
    /// still evaluated after a match. The result is the same either way, because no branch changes
    /// retshape.
    /// </summary>
    public void gettoolshape(string s)
    {
      // This line and the three after it run before the try. They take effect even when the name
      // matches no branch or a branch throws.
      this.Cursor = Cursors.Arrow;
      pencilflag = false;
      // retshape keeps the requested name after the call. Every branch below tests it, and most of
      // them copy it into the new control's _controlname.
      retshape = s;
      // groupBox6 on the properties form is hidden whatever tool is chosen. The branches then
      // show, hide, enable or disable further parts of that form for their own element type, and
      // those settings remain until a later call changes them.
      ToolsProperties.toolsfrm.groupBox6.Visible = false;
      // Every exception from the branches or from chngecolor lands in the catch at the bottom,
      // which only reports it. Steps finished before the throw are not undone, such as a snapshot
      // already added to temp or handlers already attached.
      try
      {
        // Barcode: black bars on white at 80 by 50, with a fixed starting value, UPC-A encoding,
        // centred alignment, label at bottom centre, no rotation and a border. Unlike the other
        // branches that add a control, it calls neither Parent.Invalidate nor any ToolsProperties
        // change apart from groupBox6.
        if (retshape == "Barcode")
        {
          barcode barcod = new barcode();
          id = this.GetHashCode();
          barcod.ID = id;
          // type is 1 in every branch. It is passed as the 33rd argument to Classinputstore,
          // between Borderstyle1 and Forcolorstyle.
          int type = 1;
          barcod.shdwangle1 = 80;
          barcod.shdwangle2 = 50;
          barcod._color1 = Color.Black;
          barcod._color2 = Color.White;
          // The starting value and the alignment, label, source, encoding and rotation settings
          // are plain strings stored on the control and copied into the snapshot. _bardataset
          // starts empty and _barcount starts at zero.
          barcod.text = "038000356216";
          barcod._baralign = "Center";
          barcod._barlblloc = "BottomCenter";
          barcod._barsource = "Manual";
          barcod._bardataset = "";
          barcod._barencode = "UPC-A";
          barcod._barrotate = "RotateNoneFlipNone";
          barcod.barchk = false;
          barcod._control = false;
          barcod._barcount = 0;
          // tfont and duptxtfont receive two separate Font objects with equal settings, so
          // disposing or replacing one leaves the other usable.
          barcod.tfont = new Font("Ariel", 14F, FontStyle.Regular, GraphicsUnit.Point);
          barcod.duptxtfont = new Font("Ariel", 14F, FontStyle.Regular, GraphicsUnit.Point);
          barcod.barsize = new Size(80, 50);
          // dataset.datasetfrm is read here, so the dataset form must already be created when a
          // barcode is added. Otherwise the exception goes to the catch and no barcode is added.
          barcod._bardata = dataset.datasetfrm.dataTable1;
          barcod._bordercheck = true;
          // The barcode's image comes from the background image shown in pictureBox22 on the main
          // form; image holds it too, where save and undo read it.
          barcod.img = barcod.image = MainForm.mainfrm.pictureBox22.BackgroundImage;
          // WireControl is called once in every branch, always before Controls.Add. In this branch
          // it also comes before resizecontrol and the snapshot, while the Triangle, Star, Pie and
          // Custom Polygon branches call it after the snapshot.
          PickBox.picbox.WireControl(barcod);
          // New elements are placed one fifth of the way across and down the surface. The size
          // fields are whole pixels and the division drops any remainder, so with width1 = 800 and
          // height2 = 600 the element lands at (160, 120).
          barcod.Location = new Point(this.width1 / 5, this.height2 / 5);
          // resizecontrol runs after Location is set and before the snapshot, so the width, height
          // and location recorded in temp are whatever it leaves on the control.
          resizecontrol(barcod, current, ft);
          // Records the element's full property set in temp as one Classinputstore. The arguments
          // are purely positional, so any change to that constructor needs the same change in all
          // thirteen Add1 calls in this method. Properties that mean nothing for this element type
          // are still passed with the values the control currently holds. image is read here after
          // being set above, so the snapshot receives that same reference.
          temp.Add1(new Classinputstore(barcod.BackgroundImage, barcod.Name, barcod.BackColor, barcod.Wordtext, barcod.Width, barcod.Height, barcod.Location, barcod.Font, barcod._wingfonttext, barcod._wingfontname, barcod.Color, barcod.Borderwidth, barcod.Dashstyle, barcod.color1, barcod.color2, barcod.transparency, barcod.rotate, barcod.hatchstyle, barcod.Hatch, barcod.gradientrotate, barcod.forcolor1, barcod.forcolor2, barcod.backcolor1, barcod.backcolor2, barcod.forangle, barcod.backangle, barcod.RotationAngle1, barcod.Text1, barcod.textfont, barcod.Bordercolor1, barcod.Borderwidth1, barcod.Borderstyle1, type, barcod.Forcolorstyle, barcod.Backcolorstyle, barcod.Bordercheck, barcod.Control, barcod.imgpath, barcod.image, barcod.ID, barcod.Brightness, barcod.Gamma, barcod.Contrast, barcod.Hue, barcod.gray, barcod.invert, barcod.flipvertical, barcod.fliphorizontal, barcod.Picturebordercheck, barcod.baralign, barcod.barlblloc, barcod.barsource, barcod.bardataset, barcod.barencode, barcod.barrotate, barcod.enable, barcod.startcap, barcod.endcap, barcod.linedirection, barcod.linepoint1, barcod.linepoint2, barcod.linecolor, barcod.bardata, barcod.barcount, barcod.shadowcheck, barcod.shdwangle1, barcod.shdwangle2, barcod.shdwcolr, barcod.TextOrientation, barcod.toolbordercheck, barcod.stringalign, barcod.txtautochk, barcod.arcstartangle, barcod.arcsweepangle, barcod.toolbordercheck, barcod.stringalign, barcod.txtautochk, barcod.txtshrink, barcod.dupshdw1, barcod.dupshdw2, barcod.barchk, barcod.pencilshape, barcod.duptxtfont));
          // The barcode's double-click goes to img_click. The generic shapes use
          // usercontrol_click, and Text, Line and Signature have their own handlers. Every
          // element's single click goes to click.
          barcod.DoubleClick += new EventHandler(this.img_click);
          barcod.MouseClick += new MouseEventHandler(click);

          // Every branch that adds a control sets Dirty and enables un and undo on the main form,
          // so any new element leaves the document marked changed with undo available.
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          // Adding the control to this.Controls makes it a child of the surface and sets its
          // Parent. BringToFront then draws it above every element added earlier.
          this.Controls.Add(barcod);
          barcod.BringToFront();
        }
        // Rectangle: a gradient fill from LightSkyBlue to White, transparency 200 and border width
        // 2. The same four defaults are repeated in the Ellipse, Triangle, Star, WordArt, Pie,
        // Custom Polygon, Rounded Rectangle and Diamond branches.
        if (retshape == "Rectangle")
        {
          UserControlrec rec = new UserControlrec();
          // From here on, each branch except Signature takes its ID from the new control's own
          // hash code. Every branch overwrites the surface's id field, so after the call it holds
          // the ID of the element created last.
          id = rec.GetHashCode();
          rec.ID = id;
          rec.color1 = Color.LightSkyBlue;
          rec.color2 = Color.White;
          rec.hatchstyle = "Fill Gradient :";
          rec.transparency = 200;
          rec.Location = new Point(this.width1 / 5, this.height2 / 5);
          // For a plain filled shape the properties form hides comboBox3, groupBox7, button11,
          // button12 and label22 and disables groupBox2. Ellipse, Triangle, Star, Pie, Custom
          // Polygon, Rounded Rectangle and Diamond apply exactly this layout.
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          rec._borderwidth = 2;
          // _controlname is set to the tool name itself, here "Rectangle". Code that later tells
          // element types apart by that string depends on these literals matching.
          rec._controlname = retshape;
          // Control is false before the snapshot is taken, so the record in temp also holds false.
          rec.Control = false;
          PickBox.picbox.WireControl(rec);
          resizecontrol(rec, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(rec.BackgroundImage, rec.Name, rec.BackColor, rec.Wordtext, rec.Width, rec.Height, rec.Location, rec.Font, rec._wingfonttext, rec._wingfontname, rec.Color, rec.Borderwidth, rec.Dashstyle, rec.color1, rec.color2, rec.transparency, rec.rotate, rec.hatchstyle, rec.Hatch, rec.gradientrotate, rec.forcolor1, rec.forcolor2, rec.backcolor1, rec.backcolor2, rec.forangle, rec.backangle, rec.RotationAngle1, rec.Text1, rec.textfont, rec.Bordercolor1, rec.Borderwidth1, rec.Borderstyle1, type, rec.Forcolorstyle, rec.Backcolorstyle, rec.Bordercheck, rec.Control, rec.imgpath, rec.image, rec.ID, rec.Brightness, rec.Gamma, rec.Contrast, rec.Hue, rec.gray, rec.invert, rec.flipvertical, rec.fliphorizontal, rec.Picturebordercheck, rec.baralign, rec.barlblloc, rec.barsource, rec.bardataset, rec.barencode, rec.barrotate, rec.enable, rec.startcap, rec.endcap, rec.linedirection, rec.linepoint1, rec.linepoint2, rec.linecolor, rec.bardata, rec.barcount, rec.shadowcheck, rec.shdwangle1, rec.shdwangle2, rec.shdwcolr, rec.TextOrientation, rec.toolbordercheck, rec.stringalign, rec.txtautochk, rec.arcstartangle, rec.arcsweepangle, rec.toolbordercheck, rec.stringalign, rec.txtautochk, rec.txtshrink, rec.dupshdw1, rec.dupshdw2, rec.barchk, rec.pencilshape, rec.duptxtfont));
          rec.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          rec.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          this.Controls.Add(rec);
          // Parent is read only after Controls.Add has set it to this surface. If this line were
          // moved above the Add, Parent would be null and the call would throw. Invalidating the
          // whole surface makes it repaint around the new element.
          rec.Parent.Invalidate();
          rec.BringToFront();
        }
        // Ellipse: the same defaults and properties-form layout as Rectangle, with UserControl1 as
        // the control type and Control set before Location.
        if (retshape == "Ellipse")
        {
          UserControl1 ell = new UserControl1();
          id = ell.GetHashCode();
          ell.ID = id;
          ell.color1 = Color.LightSkyBlue;
          ell.color2 = Color.White;
          ell.hatchstyle = "Fill Gradient :";
          ell.transparency = 200;
          ell.Control = false;
          ell.Location = new Point(this.width1 / 5, this.height2 / 5);
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          ell._borderwidth = 2;
          ell._controlname = retshape;
          PickBox.picbox.WireControl(ell);
          // Both resizecontrol and the snapshot come after Location and _borderwidth are set, so
          // the record reflects the positioned, resized ellipse.
          resizecontrol(ell, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(ell.BackgroundImage, ell.Name, ell.BackColor, ell.Wordtext, ell.Width, ell.Height, ell.Location, ell.Font, ell._wingfonttext, ell._wingfontname, ell.Color, ell.Borderwidth, ell.Dashstyle, ell.color1, ell.color2, ell.transparency, ell.rotate, ell.hatchstyle, ell.Hatch, ell.gradientrotate, ell.forcolor1, ell.forcolor2, ell.backcolor1, ell.backcolor2, ell.forangle, ell.backangle, ell.RotationAngle1, ell.Text1, ell.textfont, ell.Bordercolor1, ell.Borderwidth1, ell.Borderstyle1, type, ell.Forcolorstyle, ell.Backcolorstyle, ell.Bordercheck, ell.Control, ell.imgpath, ell.image, ell.ID, ell.Brightness, ell.Gamma, ell.Contrast, ell.Hue, ell.gray, ell.invert, ell.flipvertical, ell.fliphorizontal, ell.Picturebordercheck, ell.baralign, ell.barlblloc, ell.barsource, ell.bardataset, ell.barencode, ell.barrotate, ell.enable, ell.startcap, ell.endcap, ell.linedirection, ell.linepoint1, ell.linepoint2, ell.linecolor, ell.bardata, ell.barcount, ell.shadowcheck, ell.shdwangle1, ell.shdwangle2, ell.shdwcolr, ell.TextOrientation, ell.toolbordercheck, ell.stringalign, ell.txtautochk, ell.arcstartangle, ell.arcsweepangle, ell.toolbordercheck, ell.stringalign, ell.txtautochk, ell.txtshrink, ell.dupshdw1, ell.dupshdw2, ell.barchk, ell.pencilshape, ell.duptxtfont));
          ell.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          ell.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          this.Controls.Add(ell);
          ell.Parent.Invalidate();
          ell.BringToFront();
        }
        // Arc: no fill colours or transparency are set. toolbordercheck is switched on, and the
        // properties form shows groupBox7 and numericUpDown5 while hiding numericUpDown12.
        // groupBox2 is left as the previous tool choice set it, and Control is never assigned, so
        // the snapshot records the Arc's own value.
        if (retshape == "Arc")
        {
          Arc arc = new Arc();
          id = arc.GetHashCode();
          arc.ID = id;
          arc.toolbordercheck = true;
          arc.Location = new Point(this.width1 / 5, this.height2 / 5);
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = true;
          // The border width of 2 is set before resizecontrol, so both resizecontrol and the
          // snapshot see it.
          arc._borderwidth = 2;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          ToolsProperties.toolsfrm.numericUpDown5.Visible = true;
          ToolsProperties.toolsfrm.numericUpDown12.Visible = false;
          arc._controlname = retshape;
          PickBox.picbox.WireControl(arc);
          resizecontrol(arc, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(arc.BackgroundImage, arc.Name, arc.BackColor, arc.Wordtext, arc.Width, arc.Height, arc.Location, arc.Font, arc._wingfonttext, arc._wingfontname, arc.Color, arc.Borderwidth, arc.Dashstyle, arc.color1, arc.color2, arc.transparency, arc.rotate, arc.hatchstyle, arc.Hatch, arc.gradientrotate, arc.forcolor1, arc.forcolor2, arc.backcolor1, arc.backcolor2, arc.forangle, arc.backangle, arc.RotationAngle1, arc.Text1, arc.textfont, arc.Bordercolor1, arc.Borderwidth1, arc.Borderstyle1, type, arc.Forcolorstyle, arc.Backcolorstyle, arc.Bordercheck, arc.Control, arc.imgpath, arc.image, arc.ID, arc.Brightness, arc.Gamma, arc.Contrast, arc.Hue, arc.gray, arc.invert, arc.flipvertical, arc.fliphorizontal, arc.Picturebordercheck, arc.baralign, arc.barlblloc, arc.barsource, arc.bardataset, arc.barencode, arc.barrotate, arc.enable, arc.startcap, arc.endcap, arc.linedirection, arc.linepoint1, arc.linepoint2, arc.linecolor, arc.bardata, arc.barcount, arc.shadowcheck, arc.shdwangle1, arc.shdwangle2, arc.shdwcolr, arc.TextOrientation, arc.toolbordercheck, arc.stringalign, arc.txtautochk, arc.arcstartangle, arc.arcsweepangle, arc.toolbordercheck, arc.stringalign, arc.txtautochk, arc.txtshrink, arc.dupshdw1, arc.dupshdw2, arc.barchk, arc.pencilshape, arc.duptxtfont));
          arc.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          arc.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          this.Controls.Add(arc);
          arc.Parent.Invalidate();
          arc.BringToFront();
        }
        // Triangle: the same defaults and form layout as Rectangle. resizecontrol runs before
        // Control is set to false, and the snapshot still records false because it comes after
        // both.
        if (retshape == "Triangle")
        {
          UserControl_traingle tri = new UserControl_traingle();
          id = tri.GetHashCode();
          tri.ID = id;
          tri.color1 = Color.LightSkyBlue;
          tri.color2 = Color.White;
          tri.hatchstyle = "Fill Gradient :";
          tri.transparency = 200;
          tri._borderwidth = 2;
          tri.Location = new Point(this.width1 / 5, this.height2 / 5);
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          tri._controlname = retshape;
          resizecontrol(tri, current, ft);
          tri.Control = false;
          int type = 1;
          temp.Add1(new Classinputstore(tri.BackgroundImage, tri.Name, tri.BackColor, tri.Wordtext, tri.Width, tri.Height, tri.Location, tri.Font, tri._wingfonttext, tri._wingfontname, tri.Color, tri.Borderwidth, tri.Dashstyle, tri.color1, tri.color2, tri.transparency, tri.rotate, tri.hatchstyle, tri.Hatch, tri.gradientrotate, tri.forcolor1, tri.forcolor2, tri.backcolor1, tri.backcolor2, tri.forangle, tri.backangle, tri.RotationAngle1, tri.Text1, tri.textfont, tri.Bordercolor1, tri.Borderwidth1, tri.Borderstyle1, type, tri.Forcolorstyle, tri.Backcolorstyle, tri.Bordercheck, tri.Control, tri.imgpath, tri.image, tri.ID, tri.Brightness, tri.Gamma, tri.Contrast, tri.Hue, tri.gray, tri.invert, tri.flipvertical, tri.fliphorizontal, tri.Picturebordercheck, tri.baralign, tri.barlblloc, tri.barsource, tri.bardataset, tri.barencode, tri.barrotate, tri.enable, tri.startcap, tri.endcap, tri.linedirection, tri.linepoint1, tri.linepoint2, tri.linecolor, tri.bardata, tri.barcount, tri.shadowcheck, tri.shdwangle1, tri.shdwangle2, tri.shdwcolr, tri.TextOrientation, tri.toolbordercheck, tri.stringalign, tri.txtautochk, tri.arcstartangle, tri.arcsweepangle, tri.toolbordercheck, tri.stringalign, tri.txtautochk, tri.txtshrink, tri.dupshdw1, tri.dupshdw2, tri.barchk, tri.pencilshape, tri.duptxtfont));
          // WireControl is called after the snapshot here, as in the Star, Pie and Custom Polygon
          // branches. The snapshot is therefore taken before PickBox has handled the control.
          PickBox.picbox.WireControl(tri);
          tri.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          tri.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          this.Controls.Add(tri);
          tri.Parent.Invalidate();
          tri.BringToFront();
        }
        // Star: the same defaults and form layout as Rectangle. Control and _borderwidth are set
        // before Location, and WireControl comes after the snapshot.
        if (retshape == "Star")
        {
          UserControl_star str = new UserControl_star();
          id = str.GetHashCode();
          str.ID = id;

          str.color1 = Color.LightSkyBlue;
          str.color2 = Color.White;
          str.hatchstyle = "Fill Gradient :";
          str.transparency = 200;
          str.Control = false;
          str._borderwidth = 2;
          str.Location = new Point(this.width1 / 5, this.height2 / 5);
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          str._controlname = retshape;
          resizecontrol(str, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(str.BackgroundImage, str.Name, str.BackColor, str.Wordtext, str.Width, str.Height, str.Location, str.Font, str._wingfonttext, str._wingfontname, str.Color, str.Borderwidth, str.Dashstyle, str.color1, str.color2, str.transparency, str.rotate, str.hatchstyle, str.Hatch, str.gradientrotate, str.forcolor1, str.forcolor2, str.backcolor1, str.backcolor2, str.forangle, str.backangle, str.RotationAngle1, str.Text1, str.textfont, str.Bordercolor1, str.Borderwidth1, str.Borderstyle1, type, str.Forcolorstyle, str.Backcolorstyle, str.Bordercheck, str.Control, str.imgpath, str.image, str.ID, str.Brightness, str.Gamma, str.Contrast, str.Hue, str.gray, str.invert, str.flipvertical, str.fliphorizontal, str.Picturebordercheck, str.baralign, str.barlblloc, str.barsource, str.bardataset, str.barencode, str.barrotate, str.enable, str.startcap, str.endcap, str.linedirection, str.linepoint1, str.linepoint2, str.linecolor, str.bardata, str.barcount, str.shadowcheck, str.shdwangle1, str.shdwangle2, str.shdwcolr, str.TextOrientation, str.toolbordercheck, str.stringalign, str.txtautochk, str.arcstartangle, str.arcsweepangle, str.toolbordercheck, str.stringalign, str.txtautochk, str.txtshrink, str.dupshdw1, str.dupshdw2, str.barchk, str.pencilshape, str.duptxtfont));
          PickBox.picbox.WireControl(str);
          str.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          str.MouseClick += new MouseEventHandler(click);
          // The undo controls are enabled before Dirty here. No line in this group reads another,
          // so the order differs from other branches with no visible effect.
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          MainForm.mainfrm.Dirty = true;
          this.Controls.Add(str);
          str.Parent.Invalidate();
          str.BringToFront();
        }
        // WordArt: a gradient-filled text element whose size is measured from its text rather than
        // taken from a fixed default. It is the only branch that enables groupBox2 and shows
        // button11 on the properties form.
        if (retshape == "WordArt")
        {
          // The wordart constructor receives "ABCD". The measurement below uses the control's
          // Wordtext, which must therefore be set by the time MeasureString is called.
          wordart word = new wordart("ABCD");
          id = word.GetHashCode();
          word.ID = id;
          word.color1 = Color.LightSkyBlue;
          word.color2 = Color.White;
          word.hatchstyle = "Fill Gradient :";
          word.transparency = 200;
          word.Control = false;
          word._borderwidth = 2;
          // The Graphics object comes from this surface, not from the new control, and is disposed
          // as soon as the two measurements are taken.
          Graphics g = this.CreateGraphics();
          // The 48-point bold font is assigned before measuring, so the size fits the text drawn
          // in that font.
          word.tfont = new Font("Microsoft Sans Serif", 48, FontStyle.Bold);
          // MeasureString is called twice with the same arguments, once for each dimension. Both
          // calls return the same SizeF.
          float fWidth = g.MeasureString(word.Wordtext, word.tfont).Width;
          float fHeight = g.MeasureString(word.Wordtext, word.tfont).Height;
          g.Dispose();
          // Five pixels are added to each measured dimension, and Convert.ToInt32 rounds to the
          // nearest integer with halves going to the even value. A width of 190.4 becomes 195.4
          // and then 195; a height of 72.5 becomes 77.5 and then 78.
          word.Size = new Size(Convert.ToInt32(fWidth + 5), Convert.ToInt32(fHeight + 5));
          word.Location = new Point(this.width1 / 5, this.height2 / 5);
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = true;
          ToolsProperties.toolsfrm.button11.Visible = true;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          // textBox7 on the properties form is limited to 120 typed characters while a WordArt is
          // the active tool.
          ToolsProperties.toolsfrm.textBox7.MaxLength = 120;
          word._controlname = retshape;
          PickBox.picbox.WireControl(word);

          // resizecontrol is called after the measured Size and the Location are set, so any
          // adjustment it makes applies to the fitted size.
          resizecontrol(word, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(word.BackgroundImage, word.Name, word.BackColor, word.Wordtext, word.Width, word.Height, word.Location, word.Font, word._wingfonttext, word._wingfontname, word.Color, word.Borderwidth, word.Dashstyle, word.color1, word.color2, word.transparency, word.rotate, word.hatchstyle, word.Hatch, word.gradientrotate, word.forcolor1, word.forcolor2, word.backcolor1, word.backcolor2, word.forangle, word.backangle, word.RotationAngle1, word.Text1, word.textfont, word.Bordercolor1, word.Borderwidth1, word.Borderstyle1, type, word.Forcolorstyle, word.Backcolorstyle, word.Bordercheck, word.Control, word.imgpath, word.image, word.ID, word.Brightness, word.Gamma, word.Contrast, word.Hue, word.gray, word.invert, word.flipvertical, word.fliphorizontal, word.Picturebordercheck, word.baralign, word.barlblloc, word.barsource, word.bardataset, word.barencode, word.barrotate, word.enable, word.startcap, word.endcap, word.linedirection, word.linepoint1, word.linepoint2, word.linecolor, word.bardata, word.barcount, word.shadowcheck, word.shdwangle1, word.shdwangle2, word.shdwcolr, word.TextOrientation, word.toolbordercheck, word.stringalign, word.txtautochk, word.arcstartangle, word.arcsweepangle, word.toolbordercheck, word.stringalign, word.txtautochk, word.txtshrink, word.dupshdw1, word.dupshdw2, word.barchk, word.pencilshape, word.duptxtfont));
          word.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          word.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          this.Controls.Add(word);
          word.Parent.Invalidate();
          word.BringToFront();
        }
        // Text: a TextLabel in 12-point Arial with black foreground, transparent background and no
        // border. Its double-click goes to text_click, and it is the only branch that sets
        // dynamicflag on the main form.
        if (retshape == "Text")
        {
          ZalviLin.Controls.TextLabel text = new ZalviLin.Controls.TextLabel();
          id = text.GetHashCode();
          text.ID = id;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          text._controlname = retshape;
          // tfont, txtfont and duptxtfont each receive their own Font instance with equal
          // settings, so none of them depends on another staying undisposed.
          text.tfont = new Font("Arial", 12, FontStyle.Regular);
          text.txtfont = new Font("Arial", 12, FontStyle.Regular);
          text.duptxtfont = new Font("Arial", 12, FontStyle.Regular);
          text.fcolor1 = Color.Black;
          text.fcolor2 = Color.Black;
          text.bcolor1 = Color.Transparent;
          text.bcolor2 = Color.Transparent;
          text._forclrstyle = "Solid Color";
          text._backclrstyle = "Set Transparent";
          text.borderwidth = 2;
          text._bordercheck = false;
          int type = 1;
          // This Graphics comes from the new label itself while it is not yet on the surface. The
          // measured Text1 gains 3 pixels of width and 5 of height, so 57.6 by 18.4 becomes 60.6
          // by 23.4 and rounds to 61 by 23.
          Graphics g1 = text.CreateGraphics();
          float fWidth = g1.MeasureString(text.Text1, text.tfont).Width;
          float fHeight = g1.MeasureString(text.Text1, text.tfont).Height;
          g1.Dispose();
          text.Size = new Size(Convert.ToInt32(fWidth + 3), Convert.ToInt32(fHeight + 5));
          // In this branch resizecontrol runs while the label still has its initial Location,
          // because Location is assigned afterwards. The snapshot comes after both, so it records
          // the position one fifth into the surface.
          resizecontrol(text, current, ft);
          text.Control = false;
          text.Location = new Point(this.width1 / 5, this.height2 / 5);
          temp.Add1(new Classinputstore(text.BackgroundImage, text.Name, text.BackColor, text.Wordtext, text.Width, text.Height, text.Location, text.Font, text._wingfonttext, text._wingfontname, text.Color, text.Borderwidth, text.Dashstyle, text.color1, text.color2, text.transparency, text.rotate, text.hatchstyle, text.Hatch, text.gradientrotate, text.forcolor1, text.forcolor2, text.backcolor1, text.backcolor2, text.forangle, text.backangle, text.RotationAngle1, text.Text1, text.textfont, text.Bordercolor1, text.Borderwidth1, text.Borderstyle1, type, text.Forcolorstyle, text.Backcolorstyle, text.Bordercheck, text.Control, text.imgpath, text.image, text.ID, text.Brightness, text.Gamma, text.Contrast, text.Hue, text.gray, text.invert, text.flipvertical, text.fliphorizontal, text.Picturebordercheck, text.baralign, text.barlblloc, text.barsource, text.bardataset, text.barencode, text.barrotate, text.enable, text.startcap, text.endcap, text.linedirection, text.linepoint1, text.linepoint2, text.linecolor, text.bardata, text.barcount, text.shadowcheck, text.shdwangle1, text.shdwangle2, text.shdwcolr, text.TextOrientation, text.toolbordercheck, text.stringalign, text.txtautochk, text.arcstartangle, text.arcsweepangle, text.toolbordercheck, text.stringalign, text.txtautochk, text.txtshrink, text.dupshdw1, text.dupshdw2, text.barchk, text.pencilshape, text.duptxtfont));
          PickBox.picbox.WireControl(text);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.dynamicflag = true;
          // Text uses DoubleClick with an EventHandler, not MouseDoubleClick, so text_click
          // receives plain EventArgs.
          text.DoubleClick += new EventHandler(this.text_click);
          text.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          this.Controls.Add(text);
          text.Parent.Invalidate();
          text.BringToFront();
        }
        // Pie: the same defaults and form layout as Rectangle. Dirty and the undo controls are set
        // right after Location, before the control is finished. They are already set if a later
        // step throws into the catch.
        if (retshape == "Pie")
        {
          ZalviLin.Controls.Pieshape pie = new ZalviLin.Controls.Pieshape();
          id = pie.GetHashCode();
          pie.ID = id;
          pie.color1 = Color.LightSkyBlue;
          pie.color2 = Color.White;
          pie.hatchstyle = "Fill Gradient :";
          pie.transparency = 200;
          pie._borderwidth = 2;
          pie.Control = false;
          pie.Location = new Point(this.width1 / 5, this.height2 / 5);
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          MainForm.mainfrm.Dirty = true;
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          pie._controlname = retshape;
          // resizecontrol comes before the snapshot, and WireControl follows it, as in the
          // Triangle branch.
          resizecontrol(pie, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(pie.BackgroundImage, pie.Name, pie.BackColor, pie.Wordtext, pie.Width, pie.Height, pie.Location, pie.Font, pie._wingfonttext, pie._wingfontname, pie.Color, pie.Borderwidth, pie.Dashstyle, pie.color1, pie.color2, pie.transparency, pie.rotate, pie.hatchstyle, pie.Hatch, pie.gradientrotate, pie.forcolor1, pie.forcolor2, pie.backcolor1, pie.backcolor2, pie.forangle, pie.backangle, pie.RotationAngle1, pie.Text1, pie.textfont, pie.Bordercolor1, pie.Borderwidth1, pie.Borderstyle1, type, pie.Forcolorstyle, pie.Backcolorstyle, pie.Bordercheck, pie.Control, pie.imgpath, pie.image, pie.ID, pie.Brightness, pie.Gamma, pie.Contrast, pie.Hue, pie.gray, pie.invert, pie.flipvertical, pie.fliphorizontal, pie.Picturebordercheck, pie.baralign, pie.barlblloc, pie.barsource, pie.bardataset, pie.barencode, pie.barrotate, pie.enable, pie.startcap, pie.endcap, pie.linedirection, pie.linepoint1, pie.linepoint2, pie.linecolor, pie.bardata, pie.barcount, pie.shadowcheck, pie.shdwangle1, pie.shdwangle2, pie.shdwcolr, pie.TextOrientation, pie.toolbordercheck, pie.stringalign, pie.txtautochk, pie.arcstartangle, pie.arcsweepangle, pie.toolbordercheck, pie.stringalign, pie.txtautochk, pie.txtshrink, pie.dupshdw1, pie.dupshdw2, pie.barchk, pie.pencilshape, pie.duptxtfont));
          PickBox.picbox.WireControl(pie);
          pie.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          pie.MouseClick += new MouseEventHandler(click);
          this.Controls.Add(pie);
          pie.Parent.Invalidate();
          pie.BringToFront();
        }
        // Custom Polygon: the same defaults and form layout as Rectangle. The undo controls and
        // Dirty are set early, between the ID and the colour defaults, so they stay set even if a
        // later step throws.
        if (retshape == "Custom Polygon")
        {
          ZalviLin.Controls.CustomPolygon poly = new ZalviLin.Controls.CustomPolygon();
          id = poly.GetHashCode();
          poly.ID = id;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          poly.color1 = Color.LightSkyBlue;
          poly.color2 = Color.White;
          poly.hatchstyle = "Fill Gradient :";
          poly.transparency = 200;
          poly._borderwidth = 2;
          poly.Control = false;
          MainForm.mainfrm.Dirty = true;
          poly.Location = new Point(this.width1 / 5, this.height2 / 5);
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          poly._controlname = retshape;
          // The snapshot follows resizecontrol, and WireControl runs after the snapshot and before
          // the control is added.
          resizecontrol(poly, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(poly.BackgroundImage, poly.Name, poly.BackColor, poly.Wordtext, poly.Width, poly.Height, poly.Location, poly.Font, poly._wingfonttext, poly._wingfontname, poly.Color, poly.Borderwidth, poly.Dashstyle, poly.color1, poly.color2, poly.transparency, poly.rotate, poly.hatchstyle, poly.Hatch, poly.gradientrotate, poly.forcolor1, poly.forcolor2, poly.backcolor1, poly.backcolor2, poly.forangle, poly.backangle, poly.RotationAngle1, poly.Text1, poly.textfont, poly.Bordercolor1, poly.Borderwidth1, poly.Borderstyle1, type, poly.Forcolorstyle, poly.Backcolorstyle, poly.Bordercheck, poly.Control, poly.imgpath, poly.image, poly.ID, poly.Brightness, poly.Gamma, poly.Contrast, poly.Hue, poly.gray, poly.invert, poly.flipvertical, poly.fliphorizontal, poly.Picturebordercheck, poly.baralign, poly.barlblloc, poly.barsource, poly.bardataset, poly.barencode, poly.barrotate, poly.enable, poly.startcap, poly.endcap, poly.linedirection, poly.linepoint1, poly.linepoint2, poly.linecolor, poly.bardata, poly.barcount, poly.shadowcheck, poly.shdwangle1, poly.shdwangle2, poly.shdwcolr, poly.TextOrientation, poly.toolbordercheck, poly.stringalign, poly.txtautochk, poly.arcstartangle, poly.arcsweepangle, poly.toolbordercheck, poly.stringalign, poly.txtautochk, poly.txtshrink, poly.dupshdw1, poly.dupshdw2, poly.barchk, poly.pencilshape, poly.duptxtfont));
          PickBox.picbox.WireControl(poly);
          poly.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          poly.MouseClick += new MouseEventHandler(click);
          this.Controls.Add(poly);
          poly.Parent.Invalidate();
          poly.BringToFront();
        }
        // Rounded Rectangle: the same defaults as Rectangle. The properties form is adjusted first
        // and the colours afterwards, and WireControl precedes resizecontrol as in the Rectangle
        // branch.
        if (retshape == "Rounded Rectangle")
        {
          RoundedRec roundr = new RoundedRec();
          id = roundr.GetHashCode();
          roundr.ID = id;
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          roundr._borderwidth = 2;
          roundr._controlname = retshape;
          roundr.color1 = Color.LightSkyBlue;
          roundr.color2 = Color.White;
          roundr.hatchstyle = "Fill Gradient :";
          roundr.transparency = 200;
          roundr.Control = false;
          roundr.Location = new Point(this.width1 / 5, this.height2 / 5);
          PickBox.picbox.WireControl(roundr);
          resizecontrol(roundr, current, ft);
          int type = 1;
          temp.Add1(new Classinputstore(roundr.BackgroundImage, roundr.Name, roundr.BackColor, roundr.Wordtext, roundr.Width, roundr.Height, roundr.Location, roundr.Font, roundr._wingfonttext, roundr._wingfontname, roundr.Color, roundr.Borderwidth, roundr.Dashstyle, roundr.color1, roundr.color2, roundr.transparency, roundr.rotate, roundr.hatchstyle, roundr.Hatch, roundr.gradientrotate, roundr.forcolor1, roundr.forcolor2, roundr.backcolor1, roundr.backcolor2, roundr.forangle, roundr.backangle, roundr.RotationAngle1, roundr.Text1, roundr.textfont, roundr.Bordercolor1, roundr.Borderwidth1, roundr.Borderstyle1, type, roundr.Forcolorstyle, roundr.Backcolorstyle, roundr.Bordercheck, roundr.Control, roundr.imgpath, roundr.image, roundr.ID, roundr.Brightness, roundr.Gamma, roundr.Contrast, roundr.Hue, roundr.gray, roundr.invert, roundr.flipvertical, roundr.fliphorizontal, roundr.Picturebordercheck, roundr.baralign, roundr.barlblloc, roundr.barsource, roundr.bardataset, roundr.barencode, roundr.barrotate, roundr.enable, roundr.startcap, roundr.endcap, roundr.linedirection, roundr.linepoint1, roundr.linepoint2, roundr.linecolor, roundr.bardata, roundr.barcount, roundr.shadowcheck, roundr.shdwangle1, roundr.shdwangle2, roundr.shdwcolr, roundr.TextOrientation, roundr.toolbordercheck, roundr.stringalign, roundr.txtautochk, roundr.arcstartangle, roundr.arcsweepangle, roundr.toolbordercheck, roundr.stringalign, roundr.txtautochk, roundr.txtshrink, roundr.dupshdw1, roundr.dupshdw2, roundr.barchk, roundr.pencilshape, roundr.duptxtfont));

          roundr.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          roundr.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          MainForm.mainfrm.Dirty = true;
          this.Controls.Add(roundr);
          roundr.Parent.Invalidate();
          roundr.BringToFront();
        }
        // Diamond: the same defaults and form layout as Rectangle. resizecontrol runs before
        // Control is set and before WireControl, and both of those still come before the snapshot.
        if (retshape == "Diamond")
        {
          Diamond dim = new Diamond();
          id = dim.GetHashCode();
          dim.ID = id;
          dim.color1 = Color.LightSkyBlue;
          dim.color2 = Color.White;
          dim.hatchstyle = "Fill Gradient :";
          dim.transparency = 200;
          dim.Location = new Point(this.width1 / 5, this.height2 / 5);
          dim._borderwidth = 2;
          ToolsProperties.toolsfrm.comboBox3.Visible = false;
          ToolsProperties.toolsfrm.groupBox2.Enabled = false;
          ToolsProperties.toolsfrm.button11.Visible = false;
          ToolsProperties.toolsfrm.button12.Visible = false;
          ToolsProperties.toolsfrm.label22.Visible = false;
          ToolsProperties.toolsfrm.groupBox7.Visible = false;
          dim._controlname = retshape;
          resizecontrol(dim, current, ft);
          dim.Control = false;
          PickBox.picbox.WireControl(dim);
          int type = 1;
          temp.Add1(new Classinputstore(dim.BackgroundImage, dim.Name, dim.BackColor, dim.Wordtext, dim.Width, dim.Height, dim.Location, dim.Font, dim._wingfonttext, dim._wingfontname, dim.Color, dim.Borderwidth, dim.Dashstyle, dim.color1, dim.color2, dim.transparency, dim.rotate, dim.hatchstyle, dim.Hatch, dim.gradientrotate, dim.forcolor1, dim.forcolor2, dim.backcolor1, dim.backcolor2, dim.forangle, dim.backangle, dim.RotationAngle1, dim.Text1, dim.textfont, dim.Bordercolor1, dim.Borderwidth1, dim.Borderstyle1, type, dim.Forcolorstyle, dim.Backcolorstyle, dim.Bordercheck, dim.Control, dim.imgpath, dim.image, dim.ID, dim.Brightness, dim.Gamma, dim.Contrast, dim.Hue, dim.gray, dim.invert, dim.flipvertical, dim.fliphorizontal, dim.Picturebordercheck, dim.baralign, dim.barlblloc, dim.barsource, dim.bardataset, dim.barencode, dim.barrotate, dim.enable, dim.startcap, dim.endcap, dim.linedirection, dim.linepoint1, dim.linepoint2, dim.linecolor, dim.bardata, dim.barcount, dim.shadowcheck, dim.shdwangle1, dim.shdwangle2, dim.shdwcolr, dim.TextOrientation, dim.toolbordercheck, dim.stringalign, dim.txtautochk, dim.arcstartangle, dim.arcsweepangle, dim.toolbordercheck, dim.stringalign, dim.txtautochk, dim.txtshrink, dim.dupshdw1, dim.dupshdw2, dim.barchk, dim.pencilshape, dim.duptxtfont));
          dim.MouseDoubleClick += new MouseEventHandler(usercontrol_click);
          dim.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          MainForm.mainfrm.Dirty = true;
          this.Controls.Add(dim);
          dim.Parent.Invalidate();
          dim.BringToFront();
        }
        // Line: width 3 is set through the Borderwidth property rather than the _borderwidth field
        // the shapes use. No fill colours are set and the properties form is not touched beyond
        // groupBox6. Double-click goes to line_click.
        if (retshape == "Line")
        {
          line li = new line();
          id = li.GetHashCode();
          li.ID = id;
          li.Borderwidth = 3;
          li._controlname = retshape;
          // WireControl is called before Location is assigned here. resizecontrol still runs after
          // Location, so the snapshot records the placed position.
          PickBox.picbox.WireControl(li);
          int type = 1;
          li.Location = new Point(this.width1 / 5, this.height2 / 5);
          resizecontrol(li, current, ft);
          temp.Add1(new Classinputstore(li.BackgroundImage, li.Name, li.BackColor, li.Wordtext, li.Width, li.Height, li.Location, li.Font, li._wingfonttext, li._wingfontname, li.Color, li.Borderwidth, li.Dashstyle, li.color1, li.color2, li.transparency, li.rotate, li.hatchstyle, li.Hatch, li.gradientrotate, li.forcolor1, li.forcolor2, li.backcolor1, li.backcolor2, li.forangle, li.backangle, li.RotationAngle1, li.Text1, li.textfont, li.Bordercolor1, li.Borderwidth1, li.Borderstyle1, type, li.Forcolorstyle, li.Backcolorstyle, li.Bordercheck, li.Control, li.imgpath, li.image, li.ID, li.Brightness, li.Gamma, li.Contrast, li.Hue, li.gray, li.invert, li.flipvertical, li.fliphorizontal, li.Picturebordercheck, li.baralign, li.barlblloc, li.barsource, li.bardataset, li.barencode, li.barrotate, li.enable, li.startcap, li.endcap, li.linedirection, li.linepoint1, li.linepoint2, li.linecolor, li.bardata, li.barcount, li.shadowcheck, li.shdwangle1, li.shdwangle2, li.shdwcolr, li.TextOrientation, li.toolbordercheck, li.stringalign, li.txtautochk, li.arcstartangle, li.arcsweepangle, li.toolbordercheck, li.stringalign, li.txtautochk, li.txtshrink, li.dupshdw1, li.dupshdw2, li.barchk, li.pencilshape, li.duptxtfont));
          li.MouseDoubleClick += new MouseEventHandler(line_click);
          li.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;
          this.Controls.Add(li);
          li.Parent.Invalidate();
          li.BringToFront();
        }
        // Signature: a sign control with shadow off and border width 2. It takes the surface's
        // current DrawingShapes value as its pencilshape, and its double-click goes to
        // signature_click.
        if (retshape == "Signature")
        {
          sign sig = new sign();
          id = this.GetHashCode();
          sig.ID = id;
          // As in the Barcode branch, the ID was taken from the surface rather than from the new
          // control, and it is stored before any other setting.
          int type = 1;
          sig.shadowcheck = false;
          // pencilshape receives whatever DrawingShapes holds at the moment the signature is
          // created. Later drawing on the surface does not reassign this property.
          sig.pencilshape = this.DrawingShapes;
          sig.Borderwidth = 2;
          // The image path is the marker "Default", and the image is a copy of pictureBox23's on the
          // main form, so later strokes on the pad leave it as it is; image holds it too, where save and undo read it.
          sig.imgpath = "Default";
          sig.img = sig.image = new Bitmap(MainForm.mainfrm.pictureBox23.BackgroundImage);
          PickBox.picbox.WireControl(sig);
          sig.Location = new Point(this.width1 / 5, this.height2 / 5);
          resizecontrol(sig, current, ft);
          temp.Add1(new Classinputstore(sig.BackgroundImage, sig.Name, sig.BackColor, sig.Wordtext, sig.Width, sig.Height, sig.Location, sig.Font, sig._wingfonttext, sig._wingfontname, sig.Color, sig.Borderwidth, sig.Dashstyle, sig.color1, sig.color2, sig.transparency, sig.rotate, sig.hatchstyle, sig.Hatch, sig.gradientrotate, sig.forcolor1, sig.forcolor2, sig.backcolor1, sig.backcolor2, sig.forangle, sig.backangle, sig.RotationAngle1, sig.Text1, sig.textfont, sig.Bordercolor1, sig.Borderwidth1, sig.Borderstyle1, type, sig.Forcolorstyle, sig.Backcolorstyle, sig.Bordercheck, sig.Control, sig.imgpath, sig.image, sig.ID, sig.Brightness, sig.Gamma, sig.Contrast, sig.Hue, sig.gray, sig.invert, sig.flipvertical, sig.fliphorizontal, sig.Picturebordercheck, sig.baralign, sig.barlblloc, sig.barsource, sig.bardataset, sig.barencode, sig.barrotate, sig.enable, sig.startcap, sig.endcap, sig.linedirection, sig.linepoint1, sig.linepoint2, sig.linecolor, sig.bardata, sig.barcount, sig.shadowcheck, sig.shdwangle1, sig.shdwangle2, sig.shdwcolr, sig.TextOrientation, sig.toolbordercheck, sig.stringalign, sig.txtautochk, sig.arcstartangle, sig.arcsweepangle, sig.toolbordercheck, sig.stringalign, sig.txtautochk, sig.txtshrink, sig.dupshdw1, sig.dupshdw2, sig.barchk, sig.pencilshape, sig.duptxtfont));

          sig.MouseDoubleClick += new MouseEventHandler(signature_click);
          sig.MouseClick += new MouseEventHandler(click);
          MainForm.mainfrm.Dirty = true;
          MainForm.mainfrm.un.Enabled = true;
          MainForm.mainfrm.undo.Enabled = true;

          this.Controls.Add(sig);
          sig.Parent.Invalidate();
          sig.BringToFront();
        }
        // Runs after whichever branch matched, and also when none did, as long as dskimg is set.
        // It sits inside the try, so an exception from chngecolor is reported in the same message
        // box.
        if (dskimg != null)
          chngecolor();
      }
      catch (Exception e2)
      {
        // Only the exception's message is shown, and the method then returns normally, so the
        // caller gets no signal about whether an element was added.
        MessageBox.Show(e2.Message);
      }
    }
  }
}
