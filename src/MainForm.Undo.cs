using System.Drawing;
using ZalviLin.Controls;
namespace ZalviLin {
    public partial class MainForm : System.Windows.Forms.Form {
        /// <summary>
        /// Undoes one step on each of Child1.child, Child2.child2, Child3.child3 and Child4.child4
        /// that panel1 currently contains. For each such child, either the control held in its
        /// enteredcontrol field is taken off, or the newest entry of its temp list is turned back
        /// into a live control. In the second case an entry is also added to the matching undotemp
        /// list. Children not in panel1 keep their temp entries untouched.
        /// </summary>
        public void undodocument() {
            // Everything runs inside one try block. An exception on one child stops the children
            // after it for this call. Steps already done are not rolled back, such as removed
            // controls, the cleared selection, removed temp entries and enabled Redo.
            try {
                // The pick box is cleared and every selectcontrol is set to null before any
                // control is removed or disposed below. This way no child still refers to a
                // control this call may dispose.
                PickBox.picbox.Remove();
                Child1.child.selectcontrol = null;
                Child2.child2.selectcontrol = null;
                Child3.child3.selectcontrol = null;
                Child4.child4.selectcontrol = null;

                // disable() runs before the per-child work. Later writes in this method to Redo,
                // re, un and undo therefore take precedence over whatever disable() set for them.
                disable();
                Child1.child.controlflag = false;
                Child2.child2.controlflag = false;
                Child3.child3.controlflag = false;
                Child4.child4.controlflag = false;
                // Each child is handled only if panel1 currently contains it. The four checks are
                // independent, so if more than one child is in panel1, one step is undone on each
                // of them in the same call.
                if (this.panel1.Controls.Contains(Child1.child) == true) {
                    Child1.child.selectcontrol = null;
                    // While enteredcontrol is set, undo only takes that control off the canvas
                    // (the else branch) and leaves temp untouched. The newest temp entry is
                    // restored only when enteredcontrol is null. A restored entry with frmval 1
                    // sets enteredcontrol again, so the next call removes that control instead of
                    // reading temp.
                    if (this.enteredcontrol == null) {
                        // The loop starts at the last index, so the most recent entry is the one
                        // restored. Every path through the body ends in break. With an empty temp
                        // list the loop body never runs, and nothing on this child changes beyond
                        // the resets at the top.
                        for (int y = Child1.child.temp.Count - 1; y >= 0; y--) {
                            // Only Name, fonttext, fonttype and WordText go to the factory. Every
                            // other field of the entry is copied onto the result further down. The
                            // control is built before it is known whether a match exists.
                            Controls.UserControl2 control = ControlFactory.CreateControltemp(Child1.child.temp[y].Name, Child1.child.temp[y].fonttext, Child1.child.temp[y].fonttype, Child1.child.temp[y].WordText);
                            // With no controls on the child there is nothing to match by ID. The
                            // entry is then restored as a new control whatever its frmval is (the
                            // else branch).
                            if (Child1.child.Controls.Count != 0) {
                                // The foreach casts every child control to Controls.UserControl2.
                                // Any other control type in Child1.child.Controls throws
                                // InvalidCastException, which ends the whole undo through the
                                // catch at the bottom. Every branch that changes Controls leaves
                                // the loop at once, so the enumeration never continues over the
                                // modified collection.
                                foreach (Controls.UserControl2 k in Child1.child.Controls) {
                                    // The ID is copied before the comparison so the test matches k
                                    // against the entry's Id. It is written again further down
                                    // with the same value.
                                    control.ID = Child1.child.temp[y].Id;
                                    // A match means the step being undone changed an existing
                                    // control. That control is replaced by a fresh one built from
                                    // the saved entry.
                                    if (control.ID == k.ID) {
                                        // k leaves Controls here but is disposed only at the end
                                        // of this branch, because the code-2 snapshot still reads
                                        // its properties.
                                        Child1.child.Controls.Remove(k);
                                        // Redo and re are enabled before the copying starts. If a
                                        // later step throws, they stay enabled although no
                                        // undotemp entry was added.
                                        Redo.Enabled = true;
                                        this.re.Enabled = true;
                                        // The pick box was already cleared at the top. This second
                                        // Remove runs only if m_control was set again in between.
                                        if (PickBox.picbox.m_control != null)
                                            PickBox.picbox.Remove();

                                        // These nine assignments read the entry's separate fields.
                                        // toolbordercheck, stringalign, txtautochk, dupshdw1 and
                                        // dupshdw2 are assigned again further down from
                                        // ctrlbordrchk, textalign, textautochk, shdwangle1 and
                                        // shdwangle2, and the later assignment is the one that
                                        // stays. Only txtshrink, barchk, pencilshape and
                                        // duptxtfont keep the values set here.
                                        control.toolbordercheck = Child1.child.temp[y].toolbordrchk;
                                        control.stringalign = Child1.child.temp[y].stringalign;
                                        control.txtautochk = Child1.child.temp[y].wrap;
                                        control.txtshrink = Child1.child.temp[y].shrink;
                                        control.dupshdw1 = Child1.child.temp[y].dupshdwangle1;
                                        control.dupshdw2 = Child1.child.temp[y].dupshdwangle2;
                                        control.barchk = Child1.child.temp[y].barcodechk;
                                        control.pencilshape = Child1.child.temp[y].pencilshapes;
                                        control.duptxtfont = Child1.child.temp[y].duptxtfont;

                                        // Name must be restored before the handlers are attached,
                                        // because the double-click wiring below tests Name against
                                        // fixed strings.
                                        control.Name = Child1.child.temp[y].Name;
                                        control.BackgroundImage = Child1.child.temp[y].ControlImage;
                                        // img and image both receive the same Image instance from
                                        // the entry.
                                        control.img = control.image = Child1.child.temp[y].Image;
                                        control.imgpath = Child1.child.temp[y].Imagepath;
                                        control.Width = Child1.child.temp[y].Width;
                                        control.Height = Child1.child.temp[y].Height;
                                        // Width, Height and Location come straight from the entry,
                                        // so the control comes back at its saved bounds.
                                        control.Location = Child1.child.temp[y].Loc;
                                        // This is the same Id used in the match above, so the new
                                        // control takes over k's ID. Later temp entries that carry
                                        // this ID keep matching it.
                                        control.ID = Child1.child.temp[y].Id;
                                        control._wordtext = Child1.child.temp[y].WordText;

                                        control.Color = Child1.child.temp[y].Color;
                                        control.color1 = Child1.child.temp[y].tbcolor1;
                                        control.color2 = Child1.child.temp[y].tbcolor2;
                                        control.Borderwidth = Child1.child.temp[y].borwidth;
                                        control.Dashstyle = Child1.child.temp[y].borstyle;
                                        control.Hatch = Child1.child.temp[y].hatch;
                                        control.hatchstyle = Child1.child.temp[y].hatchstyle;
                                        control.rotate = Child1.child.temp[y].trotateangle;
                                        control.transparency = Child1.child.temp[y].transparency;
                                        control.gradientrotate = Child1.child.temp[y].grayangle;
                                        control.Control = Child1.child.temp[y].controlstatus;
                                        control.backangle = Child1.child.temp[y].bangle;
                                        control.backcolor1 = Child1.child.temp[y].bcolor1;
                                        control.backcolor2 = Child1.child.temp[y].bcolor2;
                                        // Bordercheck is set before the border color because the
                                        // color choice below depends on it.
                                        control.Bordercheck = Child1.child.temp[y].bordercheck;
                                        control.toolbordercheck = Child1.child.temp[y].ctrlbordrchk;
                                        // When Bordercheck is false, Bordercolor1 is forced to
                                        // Color.Transparent and the saved bordercolor is not used.
                                        // The snapshot taken below then records Transparent, not
                                        // the saved color.
                                        if (control.Bordercheck == true) {
                                            control.Bordercolor1 = Child1.child.temp[y].bordercolor;
                                        } else {
                                            control.Bordercolor1 = Color.Transparent;
                                        }
                                        control.Borderwidth1 = Child1.child.temp[y].borderwidth;
                                        control.Borderstyle1 = Child1.child.temp[y].borderstyle;
                                        control.forangle = Child1.child.temp[y].fangle;
                                        control.forcolor1 = Child1.child.temp[y].fcolor1;
                                        control.forcolor2 = Child1.child.temp[y].fcolor2;
                                        control.textfont = Child1.child.temp[y].font;
                                        control.Text1 = Child1.child.temp[y].text;
                                        control.RotationAngle1 = Child1.child.temp[y].rotateangle;
                                        control.Forcolorstyle = Child1.child.temp[y].Forstyle;
                                        control.Backcolorstyle = Child1.child.temp[y].Backstyle;
                                        control.Wingfonttext = Child1.child.temp[y].fonttext;
                                        control.Wingfontname = Child1.child.temp[y].fonttype;
                                        control.linecolor = Child1.child.temp[y].linecolor;
                                        control.startcap = Child1.child.temp[y].startcap;
                                        control.endcap = Child1.child.temp[y].endcap;
                                        control.linedirection = Child1.child.temp[y].linedir;
                                        control.linepoint1 = Child1.child.temp[y].linepoint1;
                                        control.linepoint2 = Child1.child.temp[y].linepoint2;
                                        // toolbordercheck gets ctrlbordrchk a second time here.
                                        // Together with the earlier write, this replaces the
                                        // toolbordrchk value set at the top.
                                        control.toolbordercheck = Child1.child.temp[y].ctrlbordrchk;
                                        // This overwrites the stringalign and txtautochk values
                                        // set near the top from stringalign and wrap. textalign
                                        // and textautochk are the values the control keeps.
                                        control.stringalign = Child1.child.temp[y].textalign;
                                        control.txtautochk = Child1.child.temp[y].textautochk;
                                        control.shadowcheck = Child1.child.temp[y].shdwcheck;
                                        control.shdwangle1 = Child1.child.temp[y].shdwangle1;
                                        control.shdwangle2 = Child1.child.temp[y].shdwangle2;
                                        // dupshdw1 and dupshdw2 are overwritten with the shadow
                                        // angles, replacing dupshdwangle1 and dupshdwangle2 set
                                        // near the top. From here on each dupshdw value equals the
                                        // matching shdwangle value.
                                        control.dupshdw1 = Child1.child.temp[y].shdwangle1;
                                        control.dupshdw2 = Child1.child.temp[y].shdwangle2;
                                        control.shdwcolr = Child1.child.temp[y].shdwclr;
                                        control.arcstartangle = Child1.child.temp[y].arcstartangle;
                                        control.arcsweepangle = Child1.child.temp[y].arcsweepangle;
                                        control.baralign = Child1.child.temp[y].baralign;
                                        control.barlblloc = Child1.child.temp[y].barlblloc;
                                        control.barsource = Child1.child.temp[y].barsource;
                                        control.bardataset = Child1.child.temp[y].bardataset;
                                        control.barencode = Child1.child.temp[y].barencode;
                                        control.barrotate = Child1.child.temp[y].barrotate;
                                        control.bardata = Child1.child.temp[y].bartable;
                                        // enable is the last value copied before the control joins
                                        // Controls.
                                        control.enable = Child1.child.temp[y].Enable;

                                        // The control joins Controls only after all its properties
                                        // are set, so it is added with its restored state already
                                        // in place.
                                        Child1.child.Controls.Add(control);
                                        // WireControl runs after Add, so the control already has
                                        // Child1.child as its parent when the pick box wires it.
                                        PickBox.picbox.WireControl(control);

                                        // Every restored control gets the single-click handler of
                                        // Child1.child. Which double-click handler it gets depends
                                        // on the tests below.
                                        control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child1.child.click);
                                        // These tests compare by reference with the static
                                        // instances UserControl_picbox.picbox, TextLabel.txtlbl,
                                        // line.linecon and barcode.bar. They hold only when
                                        // CreateControltemp returned that same instance. The sign
                                        // test and the catch-all below go by Name instead.
                                        if (control == UserControl_picbox.picbox)
                                            control.DoubleClick += new System.EventHandler(Child1.child.control_click);
                                        if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                            control.DoubleClick += new System.EventHandler(Child1.child.text_click);
                                        if (control == line.linecon)
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.line_click);
                                        if (control.Name == "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.signature_click);
                                        if (control == barcode.bar)
                                            control.DoubleClick += new System.EventHandler(Child1.child.img_click);
                                        // A control whose Name is none of the five listed strings
                                        // gets usercontrol_click. A control named
                                        // "UserControl_picbox", "TextLabel", "line" or "barcode"
                                        // that failed its reference test above gets no
                                        // double-click handler from this code.
                                        if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.usercontrol_click);
                                        // The undotemp entry's code follows frmval: 1 and 4 are
                                        // passed through, and any other value is recorded as 2.
                                        // For 1 the restored control also becomes enteredcontrol,
                                        // so the next undo call removes it directly instead of
                                        // reading temp.
                                        if (Child1.child.temp[y].frmval == 1) {
                                            enteredcontrol = control;
                                            // For codes 1 and 4 the snapshot is read from the
                                            // restored control, after every property copy above,
                                            // so it matches what is now on the canvas.
                                            undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else if (Child1.child.temp[y].frmval == 4) {
                                            undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else {
                                            // For code 2 the snapshot is taken from k, the control
                                            // being replaced, not from the restored one. The
                                            // undotemp entry therefore holds the state that was on
                                            // the canvas before this undo. k is still readable
                                            // here because it is disposed only at the end of this
                                            // branch.
                                            undotemp.Add1(new Classinputstore(k.BackgroundImage, k.Name, k.BackColor, k.Wordtext, k.Width, k.Height, k.Location, k.Font, k._wingfonttext, k._wingfontname, k.Color, k.Borderwidth, k.Dashstyle, k.color1, k.color2, k.transparency, k.rotate, k.hatchstyle, k.Hatch, k.gradientrotate, k.forcolor1, k.forcolor2, k.backcolor1, k.backcolor2, k.forangle, k.backangle, k.RotationAngle1, k.Text1, k.textfont, k.Bordercolor1, k.Borderwidth1, k.Borderstyle1, 2, k.Forcolorstyle, k.Backcolorstyle, k.Bordercheck, k.Control, k.imgpath, k.image, k.ID, k.Brightness, k.Gamma, k.Contrast, k.Hue, k.gray, k.invert, k.flipvertical, k.fliphorizontal, k.Picturebordercheck, k.baralign, k.barlblloc, k.barsource, k.bardataset, k.barencode, k.barrotate, k.enable, k.startcap, k.endcap, k.linedirection, k.linepoint1, k.linepoint2, k.linecolor, k.bardata, k.barcount, k.shadowcheck, k.shdwangle1, k.shdwangle2, k.shdwcolr, k.TextOrientation, k.toolbordercheck, k.stringalign, k.txtautochk, k.arcstartangle, k.arcsweepangle, k.toolbordercheck, k.stringalign, k.txtautochk, k.txtshrink, k.dupshdw1, k.dupshdw2, k.barchk, k.pencilshape, k.duptxtfont));
                                        }
                                        // BringToFront puts the restored control on top of its
                                        // siblings. After undo it is drawn above the others,
                                        // whatever its place in the z-order was before.
                                        control.Show();
                                        control.BringToFront();
                                        // The entry leaves temp only after its last read,
                                        // including the frmval tests just above. Moving RemoveAt
                                        // earlier would shift the indexes, so temp[y] would read
                                        // another entry or go out of range.
                                        Child1.child.temp.RemoveAt(y);
                                        // Invalidate repaints the child after one control left and
                                        // another joined it.
                                        Child1.child.Invalidate();
                                        // k is disposed last, after it has left Controls and after
                                        // the code-2 snapshot has read its properties. Moving
                                        // Dispose above the snapshot would make that snapshot read
                                        // a disposed control.
                                        k.Dispose();
                                        // Leaving the foreach here is required, because Remove and
                                        // Add changed Controls during this iteration.
                                        break;
                                    } else {
                                        // Only frmval 4 is restored without a match. For any other
                                        // value this k is skipped and the next child control is
                                        // compared.
                                        if (Child1.child.temp[y].frmval == 4) {
                                            Redo.Enabled = true;
                                            this.re.Enabled = true;
                                            // Same pick box check as in the matching branch. Here
                                            // no control is removed from Controls before the new
                                            // one is added.
                                            if (PickBox.picbox.m_control != null)
                                                PickBox.picbox.Remove();

                                            // The property copy repeats the matching branch, with
                                            // the same later overwrites of toolbordercheck,
                                            // stringalign, txtautochk, dupshdw1 and dupshdw2.
                                            control.toolbordercheck = Child1.child.temp[y].toolbordrchk;
                                            control.stringalign = Child1.child.temp[y].stringalign;
                                            control.txtautochk = Child1.child.temp[y].wrap;
                                            control.txtshrink = Child1.child.temp[y].shrink;
                                            control.dupshdw1 = Child1.child.temp[y].dupshdwangle1;
                                            control.dupshdw2 = Child1.child.temp[y].dupshdwangle2;
                                            control.barchk = Child1.child.temp[y].barcodechk;
                                            control.pencilshape = Child1.child.temp[y].pencilshapes;
                                            control.duptxtfont = Child1.child.temp[y].duptxtfont;

                                            control.Name = Child1.child.temp[y].Name;
                                            control.BackgroundImage = Child1.child.temp[y].ControlImage;
                                            control.img = control.image = Child1.child.temp[y].Image;
                                            control.imgpath = Child1.child.temp[y].Imagepath;
                                            control.Width = Child1.child.temp[y].Width;
                                            control.Height = Child1.child.temp[y].Height;
                                            control.Location = Child1.child.temp[y].Loc;
                                            control.ID = Child1.child.temp[y].Id;
                                            control._wordtext = Child1.child.temp[y].WordText;
                                            control.Color = Child1.child.temp[y].Color;
                                            control.color1 = Child1.child.temp[y].tbcolor1;
                                            control.color2 = Child1.child.temp[y].tbcolor2;
                                            control.Borderwidth = Child1.child.temp[y].borwidth;
                                            control.Dashstyle = Child1.child.temp[y].borstyle;
                                            control.Hatch = Child1.child.temp[y].hatch;
                                            control.hatchstyle = Child1.child.temp[y].hatchstyle;
                                            control.rotate = Child1.child.temp[y].trotateangle;
                                            control.transparency = Child1.child.temp[y].transparency;
                                            control.gradientrotate = Child1.child.temp[y].grayangle;
                                            control.Control = Child1.child.temp[y].controlstatus;
                                            control.backangle = Child1.child.temp[y].bangle;
                                            control.backcolor1 = Child1.child.temp[y].bcolor1;
                                            control.backcolor2 = Child1.child.temp[y].bcolor2;
                                            control.Bordercheck = Child1.child.temp[y].bordercheck;
                                            control.toolbordercheck = Child1.child.temp[y].ctrlbordrchk;
                                            // As above, a false Bordercheck leaves Bordercolor1
                                            // transparent whatever bordercolor was saved.
                                            if (control.Bordercheck == true) {
                                                control.Bordercolor1 = Child1.child.temp[y].bordercolor;
                                            } else {
                                                control.Bordercolor1 = Color.Transparent;
                                            }
                                            control.Borderwidth1 = Child1.child.temp[y].borderwidth;
                                            control.Borderstyle1 = Child1.child.temp[y].borderstyle;
                                            control.forangle = Child1.child.temp[y].fangle;
                                            control.forcolor1 = Child1.child.temp[y].fcolor1;
                                            control.forcolor2 = Child1.child.temp[y].fcolor2;
                                            control.textfont = Child1.child.temp[y].font;
                                            control.Text1 = Child1.child.temp[y].text;
                                            control.RotationAngle1 = Child1.child.temp[y].rotateangle;
                                            control.Forcolorstyle = Child1.child.temp[y].Forstyle;
                                            control.Backcolorstyle = Child1.child.temp[y].Backstyle;
                                            control.Wingfonttext = Child1.child.temp[y].fonttext;
                                            control.Wingfontname = Child1.child.temp[y].fonttype;
                                            control.linecolor = Child1.child.temp[y].linecolor;
                                            control.startcap = Child1.child.temp[y].startcap;
                                            control.endcap = Child1.child.temp[y].endcap;
                                            control.linedirection = Child1.child.temp[y].linedir;
                                            control.linepoint1 = Child1.child.temp[y].linepoint1;
                                            control.linepoint2 = Child1.child.temp[y].linepoint2;
                                            control.toolbordercheck = Child1.child.temp[y].ctrlbordrchk;
                                            control.stringalign = Child1.child.temp[y].textalign;
                                            control.txtautochk = Child1.child.temp[y].textautochk;
                                            control.shadowcheck = Child1.child.temp[y].shdwcheck;
                                            control.shdwangle1 = Child1.child.temp[y].shdwangle1;
                                            control.shdwangle2 = Child1.child.temp[y].shdwangle2;
                                            control.dupshdw1 = Child1.child.temp[y].shdwangle1;
                                            control.dupshdw2 = Child1.child.temp[y].shdwangle2;
                                            control.shdwcolr = Child1.child.temp[y].shdwclr;
                                            control.arcstartangle = Child1.child.temp[y].arcstartangle;
                                            control.arcsweepangle = Child1.child.temp[y].arcsweepangle;
                                            control.baralign = Child1.child.temp[y].baralign;
                                            control.barlblloc = Child1.child.temp[y].barlblloc;
                                            control.barsource = Child1.child.temp[y].barsource;
                                            control.bardataset = Child1.child.temp[y].bardataset;
                                            control.barencode = Child1.child.temp[y].barencode;
                                            control.barrotate = Child1.child.temp[y].barrotate;
                                            control.bardata = Child1.child.temp[y].bartable;
                                            control.enable = Child1.child.temp[y].Enable;

                                            // Add comes after the full copy, and WireControl after
                                            // Add, as in the matching branch.
                                            Child1.child.Controls.Add(control);
                                            PickBox.picbox.WireControl(control);

                                            // Handler wiring is the same as in the matching
                                            // branch, with the same reference and Name tests.
                                            control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child1.child.click);
                                            if (control == UserControl_picbox.picbox)
                                                control.DoubleClick += new System.EventHandler(Child1.child.control_click);
                                            if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                                control.DoubleClick += new System.EventHandler(Child1.child.text_click);
                                            if (control == line.linecon)
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.line_click);
                                            if (control == barcode.bar)
                                                control.DoubleClick += new System.EventHandler(Child1.child.img_click);
                                            if (control.Name == "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.signature_click);
                                            if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.usercontrol_click);
                                            if (Child1.child.temp[y].frmval == 1) {
                                                enteredcontrol = control;
                                                undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else if (Child1.child.temp[y].frmval == 4) {
                                                undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else {
                                                undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            }
                                            control.Show();
                                            control.BringToFront();
                                            // As in the matching branch, temp[y] is removed only
                                            // after its last read.
                                            Child1.child.temp.RemoveAt(y);
                                            Child1.child.Invalidate();
                                            // This leaves the foreach right after Add, before it
                                            // can advance over the changed collection. The outer
                                            // break below then ends the for loop.
                                            break;
                                        }
                                    }
                                }
                                // This break ends the outer for loop after the newest entry,
                                // whether or not any control matched. An entry that matched no ID
                                // and whose frmval is not 4 stays in temp, so the next call tries
                                // the same entry again. Only one step is undone per call on this
                                // child.
                                break;
                            } else {
                                // Empty child: the entry is restored unconditionally, with no ID
                                // test and no control removed.
                                Redo.Enabled = true;
                                this.re.Enabled = true;
                                // Same copy as in the branches above. toolbordercheck,
                                // stringalign, txtautochk, dupshdw1 and dupshdw2 are replaced
                                // further down, and the values from ctrlbordrchk, textalign,
                                // textautochk and the shadow angles are the ones that stay.
                                control.toolbordercheck = Child1.child.temp[y].toolbordrchk;
                                control.stringalign = Child1.child.temp[y].stringalign;
                                control.txtautochk = Child1.child.temp[y].wrap;
                                control.txtshrink = Child1.child.temp[y].shrink;
                                control.dupshdw1 = Child1.child.temp[y].dupshdwangle1;
                                control.dupshdw2 = Child1.child.temp[y].dupshdwangle2;
                                control.barchk = Child1.child.temp[y].barcodechk;
                                control.pencilshape = Child1.child.temp[y].pencilshapes;
                                control.duptxtfont = Child1.child.temp[y].duptxtfont;

                                control.Name = Child1.child.temp[y].Name;
                                control.BackgroundImage = Child1.child.temp[y].ControlImage;
                                control.img = control.image = Child1.child.temp[y].Image;
                                control.imgpath = Child1.child.temp[y].Imagepath;
                                control.Width = Child1.child.temp[y].Width;
                                control.Height = Child1.child.temp[y].Height;
                                control.Location = Child1.child.temp[y].Loc;
                                control.ID = Child1.child.temp[y].Id;
                                control._wordtext = Child1.child.temp[y].WordText;
                                control.Color = Child1.child.temp[y].Color;
                                control.color1 = Child1.child.temp[y].tbcolor1;
                                control.color2 = Child1.child.temp[y].tbcolor2;
                                control.Borderwidth = Child1.child.temp[y].borwidth;
                                control.Dashstyle = Child1.child.temp[y].borstyle;
                                control.Hatch = Child1.child.temp[y].hatch;
                                control.hatchstyle = Child1.child.temp[y].hatchstyle;
                                control.rotate = Child1.child.temp[y].trotateangle;
                                control.transparency = Child1.child.temp[y].transparency;
                                control.gradientrotate = Child1.child.temp[y].grayangle;
                                control.Control = Child1.child.temp[y].controlstatus;
                                control.backangle = Child1.child.temp[y].bangle;
                                control.backcolor1 = Child1.child.temp[y].bcolor1;
                                control.backcolor2 = Child1.child.temp[y].bcolor2;
                                control.Bordercheck = Child1.child.temp[y].bordercheck;
                                control.toolbordercheck = Child1.child.temp[y].ctrlbordrchk;
                                // A false Bordercheck leaves Bordercolor1 transparent whatever
                                // bordercolor was saved.
                                if (control.Bordercheck == true) {
                                    control.Bordercolor1 = Child1.child.temp[y].bordercolor;
                                } else {
                                    control.Bordercolor1 = Color.Transparent;
                                }
                                control.Borderwidth1 = Child1.child.temp[y].borderwidth;
                                control.Borderstyle1 = Child1.child.temp[y].borderstyle;
                                control.forangle = Child1.child.temp[y].fangle;
                                control.forcolor1 = Child1.child.temp[y].fcolor1;
                                control.forcolor2 = Child1.child.temp[y].fcolor2;
                                control.textfont = Child1.child.temp[y].font;
                                control.Text1 = Child1.child.temp[y].text;
                                control.RotationAngle1 = Child1.child.temp[y].rotateangle;
                                control.Forcolorstyle = Child1.child.temp[y].Forstyle;
                                control.Backcolorstyle = Child1.child.temp[y].Backstyle;
                                control.Wingfonttext = Child1.child.temp[y].fonttext;
                                control.Wingfontname = Child1.child.temp[y].fonttype;
                                control.linecolor = Child1.child.temp[y].linecolor;
                                control.startcap = Child1.child.temp[y].startcap;
                                control.endcap = Child1.child.temp[y].endcap;
                                control.linedirection = Child1.child.temp[y].linedir;
                                control.linepoint1 = Child1.child.temp[y].linepoint1;
                                control.linepoint2 = Child1.child.temp[y].linepoint2;
                                control.toolbordercheck = Child1.child.temp[y].ctrlbordrchk;
                                control.stringalign = Child1.child.temp[y].textalign;
                                control.txtautochk = Child1.child.temp[y].textautochk;
                                control.shadowcheck = Child1.child.temp[y].shdwcheck;
                                control.shdwangle1 = Child1.child.temp[y].shdwangle1;
                                control.shdwangle2 = Child1.child.temp[y].shdwangle2;
                                control.dupshdw1 = Child1.child.temp[y].shdwangle1;
                                control.dupshdw2 = Child1.child.temp[y].shdwangle2;
                                control.arcstartangle = Child1.child.temp[y].arcstartangle;
                                control.arcsweepangle = Child1.child.temp[y].arcsweepangle;
                                control.shdwcolr = Child1.child.temp[y].shdwclr;
                                control.baralign = Child1.child.temp[y].baralign;
                                control.barlblloc = Child1.child.temp[y].barlblloc;
                                control.barsource = Child1.child.temp[y].barsource;
                                control.bardataset = Child1.child.temp[y].bardataset;
                                control.barencode = Child1.child.temp[y].barencode;
                                control.barrotate = Child1.child.temp[y].barrotate;
                                control.bardata = Child1.child.temp[y].bartable;
                                control.enable = Child1.child.temp[y].Enable;

                                // The control joins Controls after the full copy, and WireControl
                                // runs after Add.
                                Child1.child.Controls.Add(control);
                                PickBox.picbox.WireControl(control);

                                control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child1.child.click);
                                if (control == UserControl_picbox.picbox)
                                    control.DoubleClick += new System.EventHandler(Child1.child.control_click);
                                if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                    control.DoubleClick += new System.EventHandler(Child1.child.text_click);
                                if (control == line.linecon)
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.line_click);
                                if (control == barcode.bar)
                                    control.DoubleClick += new System.EventHandler(Child1.child.img_click);
                                if (control.Name == "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.signature_click);
                                if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child1.child.usercontrol_click);
                                // Same code mapping as above: 1 and 4 pass through, anything else
                                // becomes 2. Here the snapshot always comes from the restored
                                // control, since there is no replaced control to read.
                                if (Child1.child.temp[y].frmval == 1) {
                                    enteredcontrol = control;
                                    undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else if (Child1.child.temp[y].frmval == 4) {
                                    undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else {
                                    undotemp.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                }
                                control.Show();
                                control.BringToFront();
                                // temp[y] is removed only after the frmval tests above have read
                                // it.
                                Child1.child.temp.RemoveAt(y);
                                Child1.child.Invalidate();
                                // This ends the for loop, so only the newest entry is restored on
                                // this path.
                                break;
                            }
                        }
                    } else {
                        // Undo of an entered control: it is removed from Controls and disposed.
                        // temp is not touched and no undotemp entry is recorded. Setting
                        // enteredcontrol to null lets the next call restore from temp.
                        Child1.child.Controls.Remove(enteredcontrol);
                        enteredcontrol.Dispose();
                        enteredcontrol = null;
                        // un and undo are disabled only here, after the entered control was
                        // removed and temp has no entries left. The pick box is cleared as well,
                        // since nothing is left to undo on this child.
                        if (Child1.child.temp.Count == 0) {
                            this.un.Enabled = false;
                            this.undo.Enabled = false;
                            if (PickBox.picbox.m_control != null)
                                PickBox.picbox.Remove();
                        }
                        // Repaint after the entered control was removed.
                        Child1.child.Invalidate();
                    }
                }

                // Second child: the same steps as for Child1.child, using temp1, undotemp1 and
                // enteredcontrol1.
                if (this.panel1.Controls.Contains(Child2.child2) == true) {
                    Child2.child2.selectcontrol = null;
                    // While enteredcontrol1 is set, this call only removes that control. Otherwise
                    // the newest temp1 entry is restored, and frmval 1 sets enteredcontrol1 again.
                    if (this.enteredcontrol1 == null) {
                        // Newest entry first, and at most one entry per call, since every path
                        // ends in break.
                        for (int y = Child2.child2.temp1.Count - 1; y >= 0; y--) {
                            // Only Name, fonttext, fonttype and WordText go to the factory. The
                            // rest of the entry is copied below.
                            Controls.UserControl2 control = ControlFactory.CreateControltemp(Child2.child2.temp1[y].Name, Child2.child2.temp1[y].fonttext, Child2.child2.temp1[y].fonttype, Child2.child2.temp1[y].WordText);
                            if (Child2.child2.Controls.Count != 0) {
                                // Every child control is cast to UserControl2. Any other type
                                // throws, and the catch ends the call.
                                foreach (Controls.UserControl2 k in Child2.child2.Controls) {
                                    control.ID = Child2.child2.temp1[y].Id;
                                    // A match replaces the existing control with one built from
                                    // the saved entry.
                                    if (control.ID == k.ID) {
                                        // Here Redo is enabled before k is removed. The order
                                        // between the two has no effect on the result.
                                        Redo.Enabled = true;
                                        this.re.Enabled = true;
                                        // k leaves Controls now but is disposed only after the
                                        // code-2 snapshot below has read it.
                                        Child2.child2.Controls.Remove(k);
                                        if (PickBox.picbox.m_control != null)
                                            PickBox.picbox.Remove();

                                        // toolbordercheck, stringalign, txtautochk, dupshdw1 and
                                        // dupshdw2 are assigned again further down. Only
                                        // txtshrink, barchk, pencilshape and duptxtfont keep these
                                        // values.
                                        control.toolbordercheck = Child2.child2.temp1[y].toolbordrchk;
                                        control.stringalign = Child2.child2.temp1[y].stringalign;
                                        control.txtautochk = Child2.child2.temp1[y].wrap;
                                        control.txtshrink = Child2.child2.temp1[y].shrink;
                                        control.dupshdw1 = Child2.child2.temp1[y].dupshdwangle1;
                                        control.dupshdw2 = Child2.child2.temp1[y].dupshdwangle2;
                                        control.barchk = Child2.child2.temp1[y].barcodechk;
                                        control.pencilshape = Child2.child2.temp1[y].pencilshapes;
                                        control.duptxtfont = Child2.child2.temp1[y].duptxtfont;

                                        control.Name = Child2.child2.temp1[y].Name;
                                        control.BackgroundImage = Child2.child2.temp1[y].ControlImage;
                                        control.img = control.image = Child2.child2.temp1[y].Image;
                                        control.imgpath = Child2.child2.temp1[y].Imagepath;
                                        control.Width = Child2.child2.temp1[y].Width;
                                        control.Height = Child2.child2.temp1[y].Height;
                                        control.Location = Child2.child2.temp1[y].Loc;
                                        control.ID = Child2.child2.temp1[y].Id;
                                        control._wordtext = Child2.child2.temp1[y].WordText;
                                        control.Color = Child2.child2.temp1[y].Color;
                                        control.color1 = Child2.child2.temp1[y].tbcolor1;
                                        control.color2 = Child2.child2.temp1[y].tbcolor2;
                                        control.Borderwidth = Child2.child2.temp1[y].borwidth;
                                        control.Dashstyle = Child2.child2.temp1[y].borstyle;
                                        control.Hatch = Child2.child2.temp1[y].hatch;
                                        control.hatchstyle = Child2.child2.temp1[y].hatchstyle;
                                        control.rotate = Child2.child2.temp1[y].trotateangle;
                                        control.transparency = Child2.child2.temp1[y].transparency;
                                        control.gradientrotate = Child2.child2.temp1[y].grayangle;
                                        control.Control = Child2.child2.temp1[y].controlstatus;
                                        control.backangle = Child2.child2.temp1[y].bangle;
                                        control.backcolor1 = Child2.child2.temp1[y].bcolor1;
                                        control.backcolor2 = Child2.child2.temp1[y].bcolor2;
                                        control.Bordercheck = Child2.child2.temp1[y].bordercheck;
                                        control.toolbordercheck = Child2.child2.temp1[y].ctrlbordrchk;
                                        // A false Bordercheck forces Bordercolor1 to
                                        // Color.Transparent, ignoring the saved bordercolor.
                                        if (control.Bordercheck == true) {
                                            control.Bordercolor1 = Child2.child2.temp1[y].bordercolor;
                                        } else {
                                            control.Bordercolor1 = Color.Transparent;
                                        }
                                        control.Borderwidth1 = Child2.child2.temp1[y].borderwidth;
                                        control.Borderstyle1 = Child2.child2.temp1[y].borderstyle;
                                        control.forangle = Child2.child2.temp1[y].fangle;
                                        control.forcolor1 = Child2.child2.temp1[y].fcolor1;
                                        control.forcolor2 = Child2.child2.temp1[y].fcolor2;
                                        control.textfont = Child2.child2.temp1[y].font;
                                        control.Text1 = Child2.child2.temp1[y].text;
                                        control.RotationAngle1 = Child2.child2.temp1[y].rotateangle;
                                        control.Forcolorstyle = Child2.child2.temp1[y].Forstyle;
                                        control.Backcolorstyle = Child2.child2.temp1[y].Backstyle;
                                        control.Wingfonttext = Child2.child2.temp1[y].fonttext;
                                        control.Wingfontname = Child2.child2.temp1[y].fonttype;
                                        control.linecolor = Child2.child2.temp1[y].linecolor;
                                        control.startcap = Child2.child2.temp1[y].startcap;
                                        control.endcap = Child2.child2.temp1[y].endcap;
                                        control.linedirection = Child2.child2.temp1[y].linedir;
                                        control.linepoint1 = Child2.child2.temp1[y].linepoint1;
                                        control.linepoint2 = Child2.child2.temp1[y].linepoint2;
                                        control.toolbordercheck = Child2.child2.temp1[y].ctrlbordrchk;
                                        // textalign and textautochk replace the stringalign and
                                        // wrap values set near the top.
                                        control.stringalign = Child2.child2.temp1[y].textalign;
                                        control.txtautochk = Child2.child2.temp1[y].textautochk;
                                        control.shadowcheck = Child2.child2.temp1[y].shdwcheck;
                                        control.shdwangle1 = Child2.child2.temp1[y].shdwangle1;
                                        control.shdwangle2 = Child2.child2.temp1[y].shdwangle2;
                                        // The dupshdw values are overwritten with the shadow
                                        // angles here.
                                        control.dupshdw1 = Child2.child2.temp1[y].shdwangle1;
                                        control.dupshdw2 = Child2.child2.temp1[y].shdwangle2;
                                        control.shdwcolr = Child2.child2.temp1[y].shdwclr;
                                        control.arcstartangle = Child2.child2.temp1[y].arcstartangle;
                                        control.arcsweepangle = Child2.child2.temp1[y].arcsweepangle;
                                        control.baralign = Child2.child2.temp1[y].baralign;
                                        control.barlblloc = Child2.child2.temp1[y].barlblloc;
                                        control.barsource = Child2.child2.temp1[y].barsource;
                                        control.bardataset = Child2.child2.temp1[y].bardataset;
                                        control.barencode = Child2.child2.temp1[y].barencode;
                                        control.barrotate = Child2.child2.temp1[y].barrotate;
                                        control.bardata = Child2.child2.temp1[y].bartable;
                                        control.enable = Child2.child2.temp1[y].Enable;

                                        // Add after the full copy, then WireControl once the
                                        // control has its parent.
                                        Child2.child2.Controls.Add(control);
                                        PickBox.picbox.WireControl(control);

                                        control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.click);
                                        // Reference tests against the static instances. They hold
                                        // only if the factory returned that same instance.
                                        if (control == UserControl_picbox.picbox)
                                            control.DoubleClick += new System.EventHandler(Child2.child2.control_click);
                                        if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                            control.DoubleClick += new System.EventHandler(Child2.child2.text_click);
                                        if (control == line.linecon)
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.line_click);
                                        if (control == barcode.bar)
                                            control.DoubleClick += new System.EventHandler(Child2.child2.img_click);
                                        if (control.Name == "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.signature_click);
                                        // Only controls whose Name is none of the five strings get
                                        // usercontrol_click.
                                        if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.usercontrol_click);
                                        // The frmval-to-code mapping is the same as for the first
                                        // child. frmval 1 sets enteredcontrol1.
                                        if (Child2.child2.temp1[y].frmval == 1) {
                                            enteredcontrol1 = control;
                                            undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else if (Child2.child2.temp1[y].frmval == 4) {
                                            undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else {
                                            // The code-2 snapshot is read from k, the replaced
                                            // control, so undotemp1 holds the state that was on
                                            // the canvas before this undo.
                                            undotemp1.Add1(new Classinputstore(k.BackgroundImage, k.Name, k.BackColor, k.Wordtext, k.Width, k.Height, k.Location, k.Font, k._wingfonttext, k._wingfontname, k.Color, k.Borderwidth, k.Dashstyle, k.color1, k.color2, k.transparency, k.rotate, k.hatchstyle, k.Hatch, k.gradientrotate, k.forcolor1, k.forcolor2, k.backcolor1, k.backcolor2, k.forangle, k.backangle, k.RotationAngle1, k.Text1, k.textfont, k.Bordercolor1, k.Borderwidth1, k.Borderstyle1, 2, k.Forcolorstyle, k.Backcolorstyle, k.Bordercheck, k.Control, k.imgpath, k.image, k.ID, k.Brightness, k.Gamma, k.Contrast, k.Hue, k.gray, k.invert, k.flipvertical, k.fliphorizontal, k.Picturebordercheck, k.baralign, k.barlblloc, k.barsource, k.bardataset, k.barencode, k.barrotate, k.enable, k.startcap, k.endcap, k.linedirection, k.linepoint1, k.linepoint2, k.linecolor, k.bardata, k.barcount, k.shadowcheck, k.shdwangle1, k.shdwangle2, k.shdwcolr, k.TextOrientation, k.toolbordercheck, k.stringalign, k.txtautochk, k.arcstartangle, k.arcsweepangle, k.toolbordercheck, k.stringalign, k.txtautochk, k.txtshrink, k.dupshdw1, k.dupshdw2, k.barchk, k.pencilshape, k.duptxtfont));
                                        }
                                        control.Show();
                                        control.BringToFront();
                                        // temp1[y] is removed only after its last read.
                                        Child2.child2.temp1.RemoveAt(y);
                                        Child2.child2.Invalidate();
                                        // k is disposed after both its removal and the snapshot
                                        // read.
                                        k.Dispose();
                                        // Controls changed in this iteration, so the foreach must
                                        // end here.
                                        break;
                                    } else {
                                        // No match with this k. An entry with frmval 4 is restored
                                        // here at once, and any other frmval moves on to the next
                                        // control.
                                        if (Child2.child2.temp1[y].frmval == 4) {
                                            Redo.Enabled = true;
                                            this.re.Enabled = true;
                                            if (PickBox.picbox.m_control != null)
                                                PickBox.picbox.Remove();

                                            // Same copy and the same later overwrites as in the
                                            // matching branch.
                                            control.toolbordercheck = Child2.child2.temp1[y].toolbordrchk;
                                            control.stringalign = Child2.child2.temp1[y].stringalign;
                                            control.txtautochk = Child2.child2.temp1[y].wrap;
                                            control.txtshrink = Child2.child2.temp1[y].shrink;
                                            control.dupshdw1 = Child2.child2.temp1[y].dupshdwangle1;
                                            control.dupshdw2 = Child2.child2.temp1[y].dupshdwangle2;
                                            control.barchk = Child2.child2.temp1[y].barcodechk;
                                            control.pencilshape = Child2.child2.temp1[y].pencilshapes;
                                            control.duptxtfont = Child2.child2.temp1[y].duptxtfont;

                                            control.Name = Child2.child2.temp1[y].Name;
                                            control.BackgroundImage = Child2.child2.temp1[y].ControlImage;
                                            control.img = control.image = Child2.child2.temp1[y].Image;
                                            control.imgpath = Child2.child2.temp1[y].Imagepath;
                                            control.Width = Child2.child2.temp1[y].Width;
                                            control.Height = Child2.child2.temp1[y].Height;
                                            control.Location = Child2.child2.temp1[y].Loc;
                                            control.ID = Child2.child2.temp1[y].Id;
                                            control._wordtext = Child2.child2.temp1[y].WordText;
                                            control.Color = Child2.child2.temp1[y].Color;
                                            control.color1 = Child2.child2.temp1[y].tbcolor1;
                                            control.color2 = Child2.child2.temp1[y].tbcolor2;
                                            control.Borderwidth = Child2.child2.temp1[y].borwidth;
                                            control.Dashstyle = Child2.child2.temp1[y].borstyle;
                                            control.Hatch = Child2.child2.temp1[y].hatch;
                                            control.hatchstyle = Child2.child2.temp1[y].hatchstyle;
                                            control.rotate = Child2.child2.temp1[y].trotateangle;
                                            control.transparency = Child2.child2.temp1[y].transparency;
                                            control.gradientrotate = Child2.child2.temp1[y].grayangle;
                                            control.Control = Child2.child2.temp1[y].controlstatus;
                                            control.backangle = Child2.child2.temp1[y].bangle;
                                            control.backcolor1 = Child2.child2.temp1[y].bcolor1;
                                            control.backcolor2 = Child2.child2.temp1[y].bcolor2;
                                            control.Bordercheck = Child2.child2.temp1[y].bordercheck;
                                            control.toolbordercheck = Child2.child2.temp1[y].ctrlbordrchk;
                                            if (control.Bordercheck == true) {
                                                control.Bordercolor1 = Child2.child2.temp1[y].bordercolor;
                                            } else {
                                                control.Bordercolor1 = Color.Transparent;
                                            }
                                            control.Borderwidth1 = Child2.child2.temp1[y].borderwidth;
                                            control.Borderstyle1 = Child2.child2.temp1[y].borderstyle;
                                            control.forangle = Child2.child2.temp1[y].fangle;
                                            control.forcolor1 = Child2.child2.temp1[y].fcolor1;
                                            control.forcolor2 = Child2.child2.temp1[y].fcolor2;
                                            control.textfont = Child2.child2.temp1[y].font;
                                            control.Text1 = Child2.child2.temp1[y].text;
                                            control.RotationAngle1 = Child2.child2.temp1[y].rotateangle;
                                            control.Forcolorstyle = Child2.child2.temp1[y].Forstyle;
                                            control.Backcolorstyle = Child2.child2.temp1[y].Backstyle;
                                            control.Wingfonttext = Child2.child2.temp1[y].fonttext;
                                            control.Wingfontname = Child2.child2.temp1[y].fonttype;
                                            control.linecolor = Child2.child2.temp1[y].linecolor;
                                            control.startcap = Child2.child2.temp1[y].startcap;
                                            control.endcap = Child2.child2.temp1[y].endcap;
                                            control.linedirection = Child2.child2.temp1[y].linedir;
                                            control.linepoint1 = Child2.child2.temp1[y].linepoint1;
                                            control.linepoint2 = Child2.child2.temp1[y].linepoint2;
                                            control.toolbordercheck = Child2.child2.temp1[y].ctrlbordrchk;
                                            control.stringalign = Child2.child2.temp1[y].textalign;
                                            control.txtautochk = Child2.child2.temp1[y].textautochk;
                                            control.shadowcheck = Child2.child2.temp1[y].shdwcheck;
                                            control.shdwangle1 = Child2.child2.temp1[y].shdwangle1;
                                            control.shdwangle2 = Child2.child2.temp1[y].shdwangle2;
                                            control.dupshdw1 = Child2.child2.temp1[y].shdwangle1;
                                            control.dupshdw2 = Child2.child2.temp1[y].shdwangle2;
                                            control.shdwcolr = Child2.child2.temp1[y].shdwclr;
                                            control.arcstartangle = Child2.child2.temp1[y].arcstartangle;
                                            control.arcsweepangle = Child2.child2.temp1[y].arcsweepangle;
                                            control.baralign = Child2.child2.temp1[y].baralign;
                                            control.barlblloc = Child2.child2.temp1[y].barlblloc;
                                            control.barsource = Child2.child2.temp1[y].barsource;
                                            control.bardataset = Child2.child2.temp1[y].bardataset;
                                            control.barencode = Child2.child2.temp1[y].barencode;
                                            control.barrotate = Child2.child2.temp1[y].barrotate;
                                            control.bardata = Child2.child2.temp1[y].bartable;
                                            control.enable = Child2.child2.temp1[y].Enable;

                                            // Add after the copy, WireControl after Add.
                                            Child2.child2.Controls.Add(control);
                                            PickBox.picbox.WireControl(control);

                                            control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.click);
                                            if (control == UserControl_picbox.picbox)
                                                control.DoubleClick += new System.EventHandler(Child2.child2.control_click);
                                            if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                                control.DoubleClick += new System.EventHandler(Child2.child2.text_click);
                                            if (control == line.linecon)
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.line_click);
                                            if (control == barcode.bar)
                                                control.DoubleClick += new System.EventHandler(Child2.child2.img_click);
                                            if (control.Name == "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.signature_click);
                                            if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.usercontrol_click);
                                            if (Child2.child2.temp1[y].frmval == 1) {
                                                enteredcontrol1 = control;
                                                undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else if (Child2.child2.temp1[y].frmval == 4) {
                                                undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else {
                                                undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            }
                                            control.Show();
                                            control.BringToFront();
                                            // temp1[y] is removed after its last read.
                                            Child2.child2.temp1.RemoveAt(y);
                                            Child2.child2.Invalidate();
                                            // This leaves the foreach right after Add. The outer
                                            // break then ends the for loop.
                                            break;
                                        }
                                    }
                                }
                                // Ends the for loop after the newest entry. An unmatched entry
                                // whose frmval is not 4 stays in temp1.
                                break;
                            } else {
                                // Empty child: the entry is restored unconditionally, with no ID
                                // test.
                                Redo.Enabled = true;
                                this.re.Enabled = true;
                                // Same copy as above, with the same later overwrites.
                                control.toolbordercheck = Child2.child2.temp1[y].toolbordrchk;
                                control.stringalign = Child2.child2.temp1[y].stringalign;
                                control.txtautochk = Child2.child2.temp1[y].wrap;
                                control.txtshrink = Child2.child2.temp1[y].shrink;
                                control.dupshdw1 = Child2.child2.temp1[y].dupshdwangle1;
                                control.dupshdw2 = Child2.child2.temp1[y].dupshdwangle2;
                                control.barchk = Child2.child2.temp1[y].barcodechk;
                                control.pencilshape = Child2.child2.temp1[y].pencilshapes;
                                control.duptxtfont = Child2.child2.temp1[y].duptxtfont;

                                control.Name = Child2.child2.temp1[y].Name;
                                control.BackgroundImage = Child2.child2.temp1[y].ControlImage;
                                control.img = control.image = Child2.child2.temp1[y].Image;
                                control.imgpath = Child2.child2.temp1[y].Imagepath;
                                control.Width = Child2.child2.temp1[y].Width;
                                control.Height = Child2.child2.temp1[y].Height;
                                control.Location = Child2.child2.temp1[y].Loc;
                                control.ID = Child2.child2.temp1[y].Id;
                                control._wordtext = Child2.child2.temp1[y].WordText;
                                control.Color = Child2.child2.temp1[y].Color;
                                control.color1 = Child2.child2.temp1[y].tbcolor1;
                                control.color2 = Child2.child2.temp1[y].tbcolor2;
                                control.Borderwidth = Child2.child2.temp1[y].borwidth;
                                control.Dashstyle = Child2.child2.temp1[y].borstyle;
                                control.Hatch = Child2.child2.temp1[y].hatch;
                                control.hatchstyle = Child2.child2.temp1[y].hatchstyle;
                                control.rotate = Child2.child2.temp1[y].trotateangle;
                                control.transparency = Child2.child2.temp1[y].transparency;
                                control.gradientrotate = Child2.child2.temp1[y].grayangle;
                                control.Control = Child2.child2.temp1[y].controlstatus;
                                control.backangle = Child2.child2.temp1[y].bangle;
                                control.backcolor1 = Child2.child2.temp1[y].bcolor1;
                                control.backcolor2 = Child2.child2.temp1[y].bcolor2;
                                control.Bordercheck = Child2.child2.temp1[y].bordercheck;
                                control.toolbordercheck = Child2.child2.temp1[y].ctrlbordrchk;
                                if (control.Bordercheck == true) {
                                    control.Bordercolor1 = Child2.child2.temp1[y].bordercolor;
                                } else {
                                    control.Bordercolor1 = Color.Transparent;
                                }
                                control.Borderwidth1 = Child2.child2.temp1[y].borderwidth;
                                control.Borderstyle1 = Child2.child2.temp1[y].borderstyle;
                                control.forangle = Child2.child2.temp1[y].fangle;
                                control.forcolor1 = Child2.child2.temp1[y].fcolor1;
                                control.forcolor2 = Child2.child2.temp1[y].fcolor2;
                                control.textfont = Child2.child2.temp1[y].font;
                                control.Text1 = Child2.child2.temp1[y].text;
                                control.RotationAngle1 = Child2.child2.temp1[y].rotateangle;
                                control.Forcolorstyle = Child2.child2.temp1[y].Forstyle;
                                control.Backcolorstyle = Child2.child2.temp1[y].Backstyle;
                                control.Wingfonttext = Child2.child2.temp1[y].fonttext;
                                control.Wingfontname = Child2.child2.temp1[y].fonttype;
                                control.linecolor = Child2.child2.temp1[y].linecolor;
                                control.startcap = Child2.child2.temp1[y].startcap;
                                control.endcap = Child2.child2.temp1[y].endcap;
                                control.linedirection = Child2.child2.temp1[y].linedir;
                                control.linepoint1 = Child2.child2.temp1[y].linepoint1;
                                control.linepoint2 = Child2.child2.temp1[y].linepoint2;
                                control.toolbordercheck = Child2.child2.temp1[y].ctrlbordrchk;
                                control.stringalign = Child2.child2.temp1[y].textalign;
                                control.txtautochk = Child2.child2.temp1[y].textautochk;
                                control.shadowcheck = Child2.child2.temp1[y].shdwcheck;
                                control.shdwangle1 = Child2.child2.temp1[y].shdwangle1;
                                control.shdwangle2 = Child2.child2.temp1[y].shdwangle2;
                                control.dupshdw1 = Child2.child2.temp1[y].shdwangle1;
                                control.dupshdw2 = Child2.child2.temp1[y].shdwangle2;
                                control.shdwcolr = Child2.child2.temp1[y].shdwclr;
                                control.arcstartangle = Child2.child2.temp1[y].arcstartangle;
                                control.arcsweepangle = Child2.child2.temp1[y].arcsweepangle;
                                control.baralign = Child2.child2.temp1[y].baralign;
                                control.barlblloc = Child2.child2.temp1[y].barlblloc;
                                control.barsource = Child2.child2.temp1[y].barsource;
                                control.bardataset = Child2.child2.temp1[y].bardataset;
                                control.barencode = Child2.child2.temp1[y].barencode;
                                control.barrotate = Child2.child2.temp1[y].barrotate;
                                control.bardata = Child2.child2.temp1[y].bartable;
                                control.enable = Child2.child2.temp1[y].Enable;

                                // Add after the full copy, WireControl after Add.
                                Child2.child2.Controls.Add(control);
                                PickBox.picbox.WireControl(control);

                                control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.click);
                                if (control == UserControl_picbox.picbox)
                                    control.DoubleClick += new System.EventHandler(Child2.child2.control_click);
                                if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                    control.DoubleClick += new System.EventHandler(Child2.child2.text_click);
                                if (control == line.linecon)
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.line_click);
                                if (control == barcode.bar)
                                    control.DoubleClick += new System.EventHandler(Child2.child2.img_click);
                                if (control.Name == "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.signature_click);
                                if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child2.child2.usercontrol_click);
                                // The mapping is the same. Here the snapshot always comes from the
                                // restored control.
                                if (Child2.child2.temp1[y].frmval == 1) {
                                    enteredcontrol1 = control;
                                    undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else if (Child2.child2.temp1[y].frmval == 4) {
                                    undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else {
                                    undotemp1.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                }
                                control.Show();
                                control.BringToFront();
                                // temp1[y] is removed after its last read.
                                Child2.child2.temp1.RemoveAt(y);
                                Child2.child2.Invalidate();
                                // This ends the for loop, so only the newest entry is restored on
                                // this path.
                                break;
                            }
                        }
                    } else {
                        // The entered control is removed and disposed. temp1 is not touched and no
                        // undotemp1 entry is recorded.
                        Child2.child2.Controls.Remove(enteredcontrol1);
                        enteredcontrol1.Dispose();
                        enteredcontrol1 = null;
                        // un and undo are disabled only when temp1 is empty after this removal.
                        if (Child2.child2.temp1.Count == 0) {
                            this.un.Enabled = false;
                            this.undo.Enabled = false;
                            if (PickBox.picbox.m_control != null)
                                PickBox.picbox.Remove();
                        }
                        // Repaint after the removal.
                        Child2.child2.Invalidate();
                    }
                }
                // Third child: the same steps as for Child1.child, using temp2, undotemp2 and
                // enteredcontrol2.
                if (this.panel1.Controls.Contains(Child3.child3) == true) {
                    Child3.child3.selectcontrol = null;
                    // While enteredcontrol2 is set, this call only removes it. Otherwise the
                    // newest temp2 entry is restored.
                    if (this.enteredcontrol2 == null) {
                        // Newest entry first, at most one per call.
                        for (int y = Child3.child3.temp2.Count - 1; y >= 0; y--) {
                            // Only Name, fonttext, fonttype and WordText go to the factory. The
                            // rest is copied below.
                            Controls.UserControl2 control = ControlFactory.CreateControltemp(Child3.child3.temp2[y].Name, Child3.child3.temp2[y].fonttext, Child3.child3.temp2[y].fonttype, Child3.child3.temp2[y].WordText);
                            if (Child3.child3.Controls.Count != 0) {
                                // Every child control is cast to UserControl2. Any other type
                                // throws into the catch.
                                foreach (Controls.UserControl2 k in Child3.child3.Controls) {
                                    control.ID = Child3.child3.temp2[y].Id;
                                    // A match replaces the existing control with one built from
                                    // the saved entry.
                                    if (control.ID == k.ID) {
                                        Redo.Enabled = true;
                                        this.re.Enabled = true;
                                        // k leaves Controls here and is disposed only after the
                                        // code-2 snapshot has read it.
                                        Child3.child3.Controls.Remove(k);
                                        if (PickBox.picbox.m_control != null)
                                            PickBox.picbox.Remove();

                                        // Five of these nine values are replaced further down.
                                        // txtshrink, barchk, pencilshape and duptxtfont keep
                                        // theirs.
                                        control.toolbordercheck = Child3.child3.temp2[y].toolbordrchk;
                                        control.stringalign = Child3.child3.temp2[y].stringalign;
                                        control.txtautochk = Child3.child3.temp2[y].wrap;
                                        control.txtshrink = Child3.child3.temp2[y].shrink;
                                        control.dupshdw1 = Child3.child3.temp2[y].dupshdwangle1;
                                        control.dupshdw2 = Child3.child3.temp2[y].dupshdwangle2;
                                        control.barchk = Child3.child3.temp2[y].barcodechk;
                                        control.pencilshape = Child3.child3.temp2[y].pencilshapes;
                                        control.duptxtfont = Child3.child3.temp2[y].duptxtfont;

                                        control.Name = Child3.child3.temp2[y].Name;
                                        control.BackgroundImage = Child3.child3.temp2[y].ControlImage;
                                        control.img = control.image = Child3.child3.temp2[y].Image;
                                        control.imgpath = Child3.child3.temp2[y].Imagepath;
                                        control.Width = Child3.child3.temp2[y].Width;
                                        control.Height = Child3.child3.temp2[y].Height;
                                        control.Location = Child3.child3.temp2[y].Loc;
                                        control.ID = Child3.child3.temp2[y].Id;
                                        control._wordtext = Child3.child3.temp2[y].WordText;
                                        control.Color = Child3.child3.temp2[y].Color;
                                        control.color1 = Child3.child3.temp2[y].tbcolor1;
                                        control.color2 = Child3.child3.temp2[y].tbcolor2;
                                        control.Borderwidth = Child3.child3.temp2[y].borwidth;
                                        control.Dashstyle = Child3.child3.temp2[y].borstyle;
                                        control.Hatch = Child3.child3.temp2[y].hatch;
                                        control.hatchstyle = Child3.child3.temp2[y].hatchstyle;
                                        control.rotate = Child3.child3.temp2[y].trotateangle;
                                        control.transparency = Child3.child3.temp2[y].transparency;
                                        control.gradientrotate = Child3.child3.temp2[y].grayangle;
                                        control.Control = Child3.child3.temp2[y].controlstatus;
                                        control.backangle = Child3.child3.temp2[y].bangle;
                                        control.backcolor1 = Child3.child3.temp2[y].bcolor1;
                                        control.backcolor2 = Child3.child3.temp2[y].bcolor2;
                                        control.Bordercheck = Child3.child3.temp2[y].bordercheck;
                                        control.toolbordercheck = Child3.child3.temp2[y].ctrlbordrchk;
                                        // A false Bordercheck forces Bordercolor1 to
                                        // Color.Transparent.
                                        if (control.Bordercheck == true) {
                                            control.Bordercolor1 = Child3.child3.temp2[y].bordercolor;
                                        } else {
                                            control.Bordercolor1 = Color.Transparent;
                                        }
                                        control.Borderwidth1 = Child3.child3.temp2[y].borderwidth;
                                        control.Borderstyle1 = Child3.child3.temp2[y].borderstyle;
                                        control.forangle = Child3.child3.temp2[y].fangle;
                                        control.forcolor1 = Child3.child3.temp2[y].fcolor1;
                                        control.forcolor2 = Child3.child3.temp2[y].fcolor2;
                                        control.textfont = Child3.child3.temp2[y].font;
                                        control.Text1 = Child3.child3.temp2[y].text;
                                        control.RotationAngle1 = Child3.child3.temp2[y].rotateangle;
                                        control.Forcolorstyle = Child3.child3.temp2[y].Forstyle;
                                        control.Backcolorstyle = Child3.child3.temp2[y].Backstyle;
                                        control.Wingfonttext = Child3.child3.temp2[y].fonttext;
                                        control.Wingfontname = Child3.child3.temp2[y].fonttype;
                                        control.linecolor = Child3.child3.temp2[y].linecolor;
                                        control.startcap = Child3.child3.temp2[y].startcap;
                                        control.endcap = Child3.child3.temp2[y].endcap;
                                        control.linedirection = Child3.child3.temp2[y].linedir;
                                        control.linepoint1 = Child3.child3.temp2[y].linepoint1;
                                        control.linepoint2 = Child3.child3.temp2[y].linepoint2;
                                        control.toolbordercheck = Child3.child3.temp2[y].ctrlbordrchk;
                                        // textalign and textautochk replace the stringalign and
                                        // wrap values set near the top.
                                        control.stringalign = Child3.child3.temp2[y].textalign;
                                        control.txtautochk = Child3.child3.temp2[y].textautochk;
                                        control.shadowcheck = Child3.child3.temp2[y].shdwcheck;
                                        control.shdwangle1 = Child3.child3.temp2[y].shdwangle1;
                                        control.shdwangle2 = Child3.child3.temp2[y].shdwangle2;
                                        // The dupshdw values are overwritten with the shadow
                                        // angles.
                                        control.dupshdw1 = Child3.child3.temp2[y].shdwangle1;
                                        control.dupshdw2 = Child3.child3.temp2[y].shdwangle2;
                                        control.shdwcolr = Child3.child3.temp2[y].shdwclr;
                                        control.arcstartangle = Child3.child3.temp2[y].arcstartangle;
                                        control.arcsweepangle = Child3.child3.temp2[y].arcsweepangle;
                                        control.baralign = Child3.child3.temp2[y].baralign;
                                        control.barlblloc = Child3.child3.temp2[y].barlblloc;
                                        control.barsource = Child3.child3.temp2[y].barsource;
                                        control.bardataset = Child3.child3.temp2[y].bardataset;
                                        control.barencode = Child3.child3.temp2[y].barencode;
                                        control.barrotate = Child3.child3.temp2[y].barrotate;
                                        control.bardata = Child3.child3.temp2[y].bartable;
                                        control.enable = Child3.child3.temp2[y].Enable;

                                        // Add after the full copy, WireControl after Add.
                                        Child3.child3.Controls.Add(control);
                                        PickBox.picbox.WireControl(control);

                                        control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.click);
                                        // Reference tests against the static instances. They hold
                                        // only for the same instance.
                                        if (control == UserControl_picbox.picbox)
                                            control.DoubleClick += new System.EventHandler(Child3.child3.control_click);
                                        if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                            control.DoubleClick += new System.EventHandler(Child3.child3.text_click);
                                        if (control == line.linecon)
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.line_click);
                                        if (control == barcode.bar)
                                            control.DoubleClick += new System.EventHandler(Child3.child3.img_click);
                                        if (control.Name == "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.signature_click);
                                        // Only controls whose Name is none of the five strings get
                                        // usercontrol_click.
                                        if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.usercontrol_click);
                                        // Same frmval-to-code mapping. frmval 1 sets
                                        // enteredcontrol2.
                                        if (Child3.child3.temp2[y].frmval == 1) {
                                            enteredcontrol2 = control;
                                            undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else if (Child3.child3.temp2[y].frmval == 4) {
                                            undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else {
                                            // The code-2 snapshot is read from k, the replaced
                                            // control, before k is disposed.
                                            undotemp2.Add1(new Classinputstore(k.BackgroundImage, k.Name, k.BackColor, k.Wordtext, k.Width, k.Height, k.Location, k.Font, k._wingfonttext, k._wingfontname, k.Color, k.Borderwidth, k.Dashstyle, k.color1, k.color2, k.transparency, k.rotate, k.hatchstyle, k.Hatch, k.gradientrotate, k.forcolor1, k.forcolor2, k.backcolor1, k.backcolor2, k.forangle, k.backangle, k.RotationAngle1, k.Text1, k.textfont, k.Bordercolor1, k.Borderwidth1, k.Borderstyle1, 2, k.Forcolorstyle, k.Backcolorstyle, k.Bordercheck, k.Control, k.imgpath, k.image, k.ID, k.Brightness, k.Gamma, k.Contrast, k.Hue, k.gray, k.invert, k.flipvertical, k.fliphorizontal, k.Picturebordercheck, k.baralign, k.barlblloc, k.barsource, k.bardataset, k.barencode, k.barrotate, k.enable, k.startcap, k.endcap, k.linedirection, k.linepoint1, k.linepoint2, k.linecolor, k.bardata, k.barcount, k.shadowcheck, k.shdwangle1, k.shdwangle2, k.shdwcolr, k.TextOrientation, k.toolbordercheck, k.stringalign, k.txtautochk, k.arcstartangle, k.arcsweepangle, k.toolbordercheck, k.stringalign, k.txtautochk, k.txtshrink, k.dupshdw1, k.dupshdw2, k.barchk, k.pencilshape, k.duptxtfont));
                                        }
                                        control.Show();
                                        control.BringToFront();
                                        // temp2[y] is removed after its last read.
                                        Child3.child3.temp2.RemoveAt(y);
                                        Child3.child3.Invalidate();
                                        // k is disposed after its removal and after the snapshot
                                        // read.
                                        k.Dispose();
                                        // Controls changed, so the foreach must end here.
                                        break;
                                    } else {
                                        // No match with this k. Only frmval 4 is restored without
                                        // a match; other values move on to the next control.
                                        if (Child3.child3.temp2[y].frmval == 4) {
                                            Redo.Enabled = true;
                                            this.re.Enabled = true;
                                            if (PickBox.picbox.m_control != null)
                                                PickBox.picbox.Remove();

                                            // Same copy and later overwrites as in the matching
                                            // branch.
                                            control.toolbordercheck = Child3.child3.temp2[y].toolbordrchk;
                                            control.stringalign = Child3.child3.temp2[y].stringalign;
                                            control.txtautochk = Child3.child3.temp2[y].wrap;
                                            control.txtshrink = Child3.child3.temp2[y].shrink;
                                            control.dupshdw1 = Child3.child3.temp2[y].dupshdwangle1;
                                            control.dupshdw2 = Child3.child3.temp2[y].dupshdwangle2;
                                            control.barchk = Child3.child3.temp2[y].barcodechk;
                                            control.pencilshape = Child3.child3.temp2[y].pencilshapes;
                                            control.duptxtfont = Child3.child3.temp2[y].duptxtfont;

                                            control.Name = Child3.child3.temp2[y].Name;
                                            control.BackgroundImage = Child3.child3.temp2[y].ControlImage;
                                            control.img = control.image = Child3.child3.temp2[y].Image;
                                            control.imgpath = Child3.child3.temp2[y].Imagepath;
                                            control.Width = Child3.child3.temp2[y].Width;
                                            control.Height = Child3.child3.temp2[y].Height;
                                            control.Location = Child3.child3.temp2[y].Loc;
                                            control.ID = Child3.child3.temp2[y].Id;
                                            control._wordtext = Child3.child3.temp2[y].WordText;
                                            control.Color = Child3.child3.temp2[y].Color;
                                            control.color1 = Child3.child3.temp2[y].tbcolor1;
                                            control.color2 = Child3.child3.temp2[y].tbcolor2;
                                            control.Borderwidth = Child3.child3.temp2[y].borwidth;
                                            control.Dashstyle = Child3.child3.temp2[y].borstyle;
                                            control.Hatch = Child3.child3.temp2[y].hatch;
                                            control.hatchstyle = Child3.child3.temp2[y].hatchstyle;
                                            control.rotate = Child3.child3.temp2[y].trotateangle;
                                            control.transparency = Child3.child3.temp2[y].transparency;
                                            control.gradientrotate = Child3.child3.temp2[y].grayangle;
                                            control.Control = Child3.child3.temp2[y].controlstatus;
                                            control.backangle = Child3.child3.temp2[y].bangle;
                                            control.backcolor1 = Child3.child3.temp2[y].bcolor1;
                                            control.backcolor2 = Child3.child3.temp2[y].bcolor2;
                                            control.Bordercheck = Child3.child3.temp2[y].bordercheck;
                                            control.toolbordercheck = Child3.child3.temp2[y].ctrlbordrchk;
                                            if (control.Bordercheck == true) {
                                                control.Bordercolor1 = Child3.child3.temp2[y].bordercolor;
                                            } else {
                                                control.Bordercolor1 = Color.Transparent;
                                            }
                                            control.Borderwidth1 = Child3.child3.temp2[y].borderwidth;
                                            control.Borderstyle1 = Child3.child3.temp2[y].borderstyle;
                                            control.forangle = Child3.child3.temp2[y].fangle;
                                            control.forcolor1 = Child3.child3.temp2[y].fcolor1;
                                            control.forcolor2 = Child3.child3.temp2[y].fcolor2;
                                            control.textfont = Child3.child3.temp2[y].font;
                                            control.Text1 = Child3.child3.temp2[y].text;
                                            control.RotationAngle1 = Child3.child3.temp2[y].rotateangle;
                                            control.Forcolorstyle = Child3.child3.temp2[y].Forstyle;
                                            control.Backcolorstyle = Child3.child3.temp2[y].Backstyle;
                                            control.Wingfonttext = Child3.child3.temp2[y].fonttext;
                                            control.Wingfontname = Child3.child3.temp2[y].fonttype;
                                            control.linecolor = Child3.child3.temp2[y].linecolor;
                                            control.startcap = Child3.child3.temp2[y].startcap;
                                            control.endcap = Child3.child3.temp2[y].endcap;
                                            control.linedirection = Child3.child3.temp2[y].linedir;
                                            control.linepoint1 = Child3.child3.temp2[y].linepoint1;
                                            control.linepoint2 = Child3.child3.temp2[y].linepoint2;
                                            control.toolbordercheck = Child3.child3.temp2[y].ctrlbordrchk;
                                            control.stringalign = Child3.child3.temp2[y].textalign;
                                            control.txtautochk = Child3.child3.temp2[y].textautochk;
                                            control.shadowcheck = Child3.child3.temp2[y].shdwcheck;
                                            control.shdwangle1 = Child3.child3.temp2[y].shdwangle1;
                                            control.shdwangle2 = Child3.child3.temp2[y].shdwangle2;
                                            control.dupshdw1 = Child3.child3.temp2[y].shdwangle1;
                                            control.dupshdw2 = Child3.child3.temp2[y].shdwangle2;
                                            control.shdwcolr = Child3.child3.temp2[y].shdwclr;
                                            control.arcstartangle = Child3.child3.temp2[y].arcstartangle;
                                            control.arcsweepangle = Child3.child3.temp2[y].arcsweepangle;
                                            control.baralign = Child3.child3.temp2[y].baralign;
                                            control.barlblloc = Child3.child3.temp2[y].barlblloc;
                                            control.barsource = Child3.child3.temp2[y].barsource;
                                            control.bardataset = Child3.child3.temp2[y].bardataset;
                                            control.barencode = Child3.child3.temp2[y].barencode;
                                            control.barrotate = Child3.child3.temp2[y].barrotate;
                                            control.bardata = Child3.child3.temp2[y].bartable;
                                            control.enable = Child3.child3.temp2[y].Enable;

                                            // Add after the copy, WireControl after Add.
                                            Child3.child3.Controls.Add(control);
                                            PickBox.picbox.WireControl(control);

                                            control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.click);
                                            if (control == UserControl_picbox.picbox)
                                                control.DoubleClick += new System.EventHandler(Child3.child3.control_click);
                                            if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                                control.DoubleClick += new System.EventHandler(Child3.child3.text_click);
                                            if (control == line.linecon)
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.line_click);
                                            if (control == barcode.bar)
                                                control.DoubleClick += new System.EventHandler(Child3.child3.img_click);
                                            if (control.Name == "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.signature_click);
                                            if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.usercontrol_click);
                                            if (Child3.child3.temp2[y].frmval == 1) {
                                                enteredcontrol2 = control;
                                                undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else if (Child3.child3.temp2[y].frmval == 4) {
                                                undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else {
                                                undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            }
                                            control.Show();
                                            control.BringToFront();
                                            // temp2[y] is removed after its last read.
                                            Child3.child3.temp2.RemoveAt(y);
                                            Child3.child3.Invalidate();
                                            // This leaves the foreach right after Add.
                                            break;
                                        }
                                    }
                                }
                                // Ends the for loop after the newest entry. An unmatched entry
                                // whose frmval is not 4 stays in temp2.
                                break;
                            } else {
                                // Empty child: the entry is restored unconditionally.
                                Redo.Enabled = true;
                                this.re.Enabled = true;
                                // Same copy as above, with the same later overwrites.
                                control.toolbordercheck = Child3.child3.temp2[y].toolbordrchk;
                                control.stringalign = Child3.child3.temp2[y].stringalign;
                                control.txtautochk = Child3.child3.temp2[y].wrap;
                                control.txtshrink = Child3.child3.temp2[y].shrink;
                                control.dupshdw1 = Child3.child3.temp2[y].dupshdwangle1;
                                control.dupshdw2 = Child3.child3.temp2[y].dupshdwangle2;
                                control.barchk = Child3.child3.temp2[y].barcodechk;
                                control.pencilshape = Child3.child3.temp2[y].pencilshapes;
                                control.duptxtfont = Child3.child3.temp2[y].duptxtfont;

                                control.Name = Child3.child3.temp2[y].Name;
                                control.BackgroundImage = Child3.child3.temp2[y].ControlImage;
                                control.img = control.image = Child3.child3.temp2[y].Image;
                                control.imgpath = Child3.child3.temp2[y].Imagepath;
                                control.Width = Child3.child3.temp2[y].Width;
                                control.Height = Child3.child3.temp2[y].Height;
                                control.Location = Child3.child3.temp2[y].Loc;
                                control.ID = Child3.child3.temp2[y].Id;
                                control._wordtext = Child3.child3.temp2[y].WordText;
                                control.Color = Child3.child3.temp2[y].Color;
                                control.color1 = Child3.child3.temp2[y].tbcolor1;
                                control.color2 = Child3.child3.temp2[y].tbcolor2;
                                control.Borderwidth = Child3.child3.temp2[y].borwidth;
                                control.Dashstyle = Child3.child3.temp2[y].borstyle;
                                control.Hatch = Child3.child3.temp2[y].hatch;
                                control.hatchstyle = Child3.child3.temp2[y].hatchstyle;
                                control.rotate = Child3.child3.temp2[y].trotateangle;
                                control.transparency = Child3.child3.temp2[y].transparency;
                                control.gradientrotate = Child3.child3.temp2[y].grayangle;
                                control.Control = Child3.child3.temp2[y].controlstatus;
                                control.backangle = Child3.child3.temp2[y].bangle;
                                control.backcolor1 = Child3.child3.temp2[y].bcolor1;
                                control.backcolor2 = Child3.child3.temp2[y].bcolor2;
                                control.Bordercheck = Child3.child3.temp2[y].bordercheck;
                                control.toolbordercheck = Child3.child3.temp2[y].ctrlbordrchk;
                                if (control.Bordercheck == true) {
                                    control.Bordercolor1 = Child3.child3.temp2[y].bordercolor;
                                } else {
                                    control.Bordercolor1 = Color.Transparent;
                                }
                                control.Borderwidth1 = Child3.child3.temp2[y].borderwidth;
                                control.Borderstyle1 = Child3.child3.temp2[y].borderstyle;
                                control.forangle = Child3.child3.temp2[y].fangle;
                                control.forcolor1 = Child3.child3.temp2[y].fcolor1;
                                control.forcolor2 = Child3.child3.temp2[y].fcolor2;
                                control.textfont = Child3.child3.temp2[y].font;
                                control.Text1 = Child3.child3.temp2[y].text;
                                control.RotationAngle1 = Child3.child3.temp2[y].rotateangle;
                                control.Forcolorstyle = Child3.child3.temp2[y].Forstyle;
                                control.Backcolorstyle = Child3.child3.temp2[y].Backstyle;
                                control.Wingfonttext = Child3.child3.temp2[y].fonttext;
                                control.Wingfontname = Child3.child3.temp2[y].fonttype;
                                control.linecolor = Child3.child3.temp2[y].linecolor;
                                control.startcap = Child3.child3.temp2[y].startcap;
                                control.endcap = Child3.child3.temp2[y].endcap;
                                control.linedirection = Child3.child3.temp2[y].linedir;
                                control.linepoint1 = Child3.child3.temp2[y].linepoint1;
                                control.linepoint2 = Child3.child3.temp2[y].linepoint2;
                                control.toolbordercheck = Child3.child3.temp2[y].ctrlbordrchk;
                                control.stringalign = Child3.child3.temp2[y].textalign;
                                control.txtautochk = Child3.child3.temp2[y].textautochk;
                                control.shadowcheck = Child3.child3.temp2[y].shdwcheck;
                                control.shdwangle1 = Child3.child3.temp2[y].shdwangle1;
                                control.shdwangle2 = Child3.child3.temp2[y].shdwangle2;
                                control.dupshdw1 = Child3.child3.temp2[y].shdwangle1;
                                control.dupshdw2 = Child3.child3.temp2[y].shdwangle2;
                                control.shdwcolr = Child3.child3.temp2[y].shdwclr;
                                control.arcstartangle = Child3.child3.temp2[y].arcstartangle;
                                control.arcsweepangle = Child3.child3.temp2[y].arcsweepangle;
                                control.baralign = Child3.child3.temp2[y].baralign;
                                control.barlblloc = Child3.child3.temp2[y].barlblloc;
                                control.barsource = Child3.child3.temp2[y].barsource;
                                control.bardataset = Child3.child3.temp2[y].bardataset;
                                control.barencode = Child3.child3.temp2[y].barencode;
                                control.barrotate = Child3.child3.temp2[y].barrotate;
                                control.bardata = Child3.child3.temp2[y].bartable;
                                control.enable = Child3.child3.temp2[y].Enable;

                                // Add after the full copy, WireControl after Add.
                                Child3.child3.Controls.Add(control);
                                PickBox.picbox.WireControl(control);

                                control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.click);
                                if (control == UserControl_picbox.picbox)
                                    control.DoubleClick += new System.EventHandler(Child3.child3.control_click);
                                if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                    control.DoubleClick += new System.EventHandler(Child3.child3.text_click);
                                if (control == line.linecon)
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.line_click);
                                if (control == barcode.bar)
                                    control.DoubleClick += new System.EventHandler(Child3.child3.img_click);
                                if (control.Name == "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.signature_click);
                                if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child3.child3.usercontrol_click);
                                // Same mapping. The snapshot comes from the restored control.
                                if (Child3.child3.temp2[y].frmval == 1) {
                                    enteredcontrol2 = control;
                                    undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else if (Child3.child3.temp2[y].frmval == 4) {
                                    undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else {
                                    undotemp2.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                }
                                control.Show();
                                control.BringToFront();
                                // temp2[y] is removed after its last read.
                                Child3.child3.temp2.RemoveAt(y);
                                Child3.child3.Invalidate();
                                // This ends the for loop on this path.
                                break;
                            }
                        }
                    } else {
                        // The entered control is removed and disposed. temp2 is unchanged and no
                        // undotemp2 entry is recorded.
                        Child3.child3.Controls.Remove(enteredcontrol2);
                        enteredcontrol2.Dispose();
                        enteredcontrol2 = null;
                        // un and undo are disabled only when temp2 is empty after this removal.
                        if (Child3.child3.temp2.Count == 0) {
                            this.un.Enabled = false;
                            this.undo.Enabled = false;
                            if (PickBox.picbox.m_control != null)
                                PickBox.picbox.Remove();
                        }
                        // Repaint after the removal.
                        Child3.child3.Invalidate();
                    }
                }
                // Fourth child: the same steps as for Child1.child, using temp3, undotemp3 and
                // enteredcontrol3.
                if (this.panel1.Controls.Contains(Child4.child4) == true) {
                    Child4.child4.selectcontrol = null;
                    // While enteredcontrol3 is set, this call only removes it. Otherwise the
                    // newest temp3 entry is restored.
                    if (this.enteredcontrol3 == null) {
                        // Newest entry first, at most one per call.
                        for (int y = Child4.child4.temp3.Count - 1; y >= 0; y--) {
                            // Only Name, fonttext, fonttype and WordText go to the factory. The
                            // rest is copied below.
                            Controls.UserControl2 control = ControlFactory.CreateControltemp(Child4.child4.temp3[y].Name, Child4.child4.temp3[y].fonttext, Child4.child4.temp3[y].fonttype, Child4.child4.temp3[y].WordText);
                            if (Child4.child4.Controls.Count != 0) {
                                // Every child control is cast to UserControl2. Any other type
                                // throws into the catch.
                                foreach (Controls.UserControl2 k in Child4.child4.Controls) {
                                    control.ID = Child4.child4.temp3[y].Id;
                                    // A match replaces the existing control with one built from
                                    // the saved entry.
                                    if (control.ID == k.ID) {
                                        Redo.Enabled = true;
                                        this.re.Enabled = true;
                                        // k leaves Controls here and is disposed only after the
                                        // code-2 snapshot has read it.
                                        Child4.child4.Controls.Remove(k);
                                        if (PickBox.picbox.m_control != null)
                                            PickBox.picbox.Remove();

                                        // Five of these nine values are replaced further down.
                                        // txtshrink, barchk, pencilshape and duptxtfont keep
                                        // theirs.
                                        control.toolbordercheck = Child4.child4.temp3[y].toolbordrchk;
                                        control.stringalign = Child4.child4.temp3[y].stringalign;
                                        control.txtautochk = Child4.child4.temp3[y].wrap;
                                        control.txtshrink = Child4.child4.temp3[y].shrink;
                                        control.dupshdw1 = Child4.child4.temp3[y].dupshdwangle1;
                                        control.dupshdw2 = Child4.child4.temp3[y].dupshdwangle2;
                                        control.barchk = Child4.child4.temp3[y].barcodechk;
                                        control.pencilshape = Child4.child4.temp3[y].pencilshapes;
                                        control.duptxtfont = Child4.child4.temp3[y].duptxtfont;

                                        control.Name = Child4.child4.temp3[y].Name;
                                        control.BackgroundImage = Child4.child4.temp3[y].ControlImage;
                                        control.img = control.image = Child4.child4.temp3[y].Image;
                                        control.imgpath = Child4.child4.temp3[y].Imagepath;
                                        control.Width = Child4.child4.temp3[y].Width;
                                        control.Height = Child4.child4.temp3[y].Height;
                                        control.Location = Child4.child4.temp3[y].Loc;
                                        control.ID = Child4.child4.temp3[y].Id;
                                        control._wordtext = Child4.child4.temp3[y].WordText;
                                        control.Color = Child4.child4.temp3[y].Color;
                                        control.color1 = Child4.child4.temp3[y].tbcolor1;
                                        control.color2 = Child4.child4.temp3[y].tbcolor2;
                                        control.Borderwidth = Child4.child4.temp3[y].borwidth;
                                        control.Dashstyle = Child4.child4.temp3[y].borstyle;
                                        control.Hatch = Child4.child4.temp3[y].hatch;
                                        control.hatchstyle = Child4.child4.temp3[y].hatchstyle;
                                        control.rotate = Child4.child4.temp3[y].trotateangle;
                                        control.transparency = Child4.child4.temp3[y].transparency;
                                        control.gradientrotate = Child4.child4.temp3[y].grayangle;
                                        control.Control = Child4.child4.temp3[y].controlstatus;
                                        control.backangle = Child4.child4.temp3[y].bangle;
                                        control.backcolor1 = Child4.child4.temp3[y].bcolor1;
                                        control.backcolor2 = Child4.child4.temp3[y].bcolor2;
                                        control.Bordercheck = Child4.child4.temp3[y].bordercheck;
                                        control.toolbordercheck = Child4.child4.temp3[y].ctrlbordrchk;
                                        // A false Bordercheck forces Bordercolor1 to
                                        // Color.Transparent.
                                        if (control.Bordercheck == true) {
                                            control.Bordercolor1 = Child4.child4.temp3[y].bordercolor;
                                        } else {
                                            control.Bordercolor1 = Color.Transparent;
                                        }
                                        // The six barcode values are copied here and again further
                                        // down from the same entry fields, so both writes give the
                                        // same result.
                                        control.baralign = Child4.child4.temp3[y].baralign;
                                        control.barlblloc = Child4.child4.temp3[y].barlblloc;
                                        control.barsource = Child4.child4.temp3[y].barsource;
                                        control.bardataset = Child4.child4.temp3[y].bardataset;
                                        control.barencode = Child4.child4.temp3[y].barencode;
                                        control.barrotate = Child4.child4.temp3[y].barrotate;
                                        control.Borderwidth1 = Child4.child4.temp3[y].borderwidth;
                                        control.Borderstyle1 = Child4.child4.temp3[y].borderstyle;
                                        control.forangle = Child4.child4.temp3[y].fangle;
                                        control.forcolor1 = Child4.child4.temp3[y].fcolor1;
                                        control.forcolor2 = Child4.child4.temp3[y].fcolor2;
                                        control.textfont = Child4.child4.temp3[y].font;
                                        control.Text1 = Child4.child4.temp3[y].text;
                                        control.RotationAngle1 = Child4.child4.temp3[y].rotateangle;
                                        control.Forcolorstyle = Child4.child4.temp3[y].Forstyle;
                                        control.Backcolorstyle = Child4.child4.temp3[y].Backstyle;
                                        control.Wingfonttext = Child4.child4.temp3[y].fonttext;
                                        control.Wingfontname = Child4.child4.temp3[y].fonttype;
                                        control.linecolor = Child4.child4.temp3[y].linecolor;
                                        control.startcap = Child4.child4.temp3[y].startcap;
                                        control.endcap = Child4.child4.temp3[y].endcap;
                                        control.linedirection = Child4.child4.temp3[y].linedir;
                                        control.linepoint1 = Child4.child4.temp3[y].linepoint1;
                                        control.linepoint2 = Child4.child4.temp3[y].linepoint2;
                                        control.toolbordercheck = Child4.child4.temp3[y].ctrlbordrchk;
                                        // textalign and textautochk replace the stringalign and
                                        // wrap values set near the top.
                                        control.stringalign = Child4.child4.temp3[y].textalign;
                                        control.txtautochk = Child4.child4.temp3[y].textautochk;
                                        control.shadowcheck = Child4.child4.temp3[y].shdwcheck;
                                        control.shdwangle1 = Child4.child4.temp3[y].shdwangle1;
                                        control.shdwangle2 = Child4.child4.temp3[y].shdwangle2;
                                        // The dupshdw values are overwritten with the shadow
                                        // angles.
                                        control.dupshdw1 = Child4.child4.temp3[y].shdwangle1;
                                        control.dupshdw2 = Child4.child4.temp3[y].shdwangle2;
                                        control.shdwcolr = Child4.child4.temp3[y].shdwclr;
                                        control.arcstartangle = Child4.child4.temp3[y].arcstartangle;
                                        control.arcsweepangle = Child4.child4.temp3[y].arcsweepangle;
                                        control.baralign = Child4.child4.temp3[y].baralign;
                                        control.barlblloc = Child4.child4.temp3[y].barlblloc;
                                        control.barsource = Child4.child4.temp3[y].barsource;
                                        control.bardataset = Child4.child4.temp3[y].bardataset;
                                        control.barencode = Child4.child4.temp3[y].barencode;
                                        control.barrotate = Child4.child4.temp3[y].barrotate;
                                        control.bardata = Child4.child4.temp3[y].bartable;
                                        control.enable = Child4.child4.temp3[y].Enable;

                                        // Add after the full copy, WireControl after Add.
                                        Child4.child4.Controls.Add(control);
                                        PickBox.picbox.WireControl(control);

                                        control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.click);
                                        // Reference tests against the static instances. They hold
                                        // only for the same instance.
                                        if (control == UserControl_picbox.picbox)
                                            control.DoubleClick += new System.EventHandler(Child4.child4.control_click);
                                        if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                            control.DoubleClick += new System.EventHandler(Child4.child4.text_click);
                                        if (control == line.linecon)
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.line_click);
                                        if (control == barcode.bar)
                                            control.DoubleClick += new System.EventHandler(Child4.child4.img_click);
                                        if (control.Name == "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.signature_click);
                                        // Only controls whose Name is none of the five strings get
                                        // usercontrol_click.
                                        if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                            control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.usercontrol_click);
                                        // Same frmval-to-code mapping. frmval 1 sets
                                        // enteredcontrol3.
                                        if (Child4.child4.temp3[y].frmval == 1) {
                                            enteredcontrol3 = control;
                                            undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else if (Child4.child4.temp3[y].frmval == 4) {
                                            undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                        } else {
                                            // The code-2 snapshot is read from k, the replaced
                                            // control, before k is disposed.
                                            undotemp3.Add1(new Classinputstore(k.BackgroundImage, k.Name, k.BackColor, k.Wordtext, k.Width, k.Height, k.Location, k.Font, k._wingfonttext, k._wingfontname, k.Color, k.Borderwidth, k.Dashstyle, k.color1, k.color2, k.transparency, k.rotate, k.hatchstyle, k.Hatch, k.gradientrotate, k.forcolor1, k.forcolor2, k.backcolor1, k.backcolor2, k.forangle, k.backangle, k.RotationAngle1, k.Text1, k.textfont, k.Bordercolor1, k.Borderwidth1, k.Borderstyle1, 2, k.Forcolorstyle, k.Backcolorstyle, k.Bordercheck, k.Control, k.imgpath, k.image, k.ID, k.Brightness, k.Gamma, k.Contrast, k.Hue, k.gray, k.invert, k.flipvertical, k.fliphorizontal, k.Picturebordercheck, k.baralign, k.barlblloc, k.barsource, k.bardataset, k.barencode, k.barrotate, k.enable, k.startcap, k.endcap, k.linedirection, k.linepoint1, k.linepoint2, k.linecolor, k.bardata, k.barcount, k.shadowcheck, k.shdwangle1, k.shdwangle2, k.shdwcolr, k.TextOrientation, k.toolbordercheck, k.stringalign, k.txtautochk, k.arcstartangle, k.arcsweepangle, k.toolbordercheck, k.stringalign, k.txtautochk, k.txtshrink, k.dupshdw1, k.dupshdw2, k.barchk, k.pencilshape, k.duptxtfont));
                                        }
                                        control.Show();
                                        control.BringToFront();
                                        // temp3[y] is removed after its last read.
                                        Child4.child4.temp3.RemoveAt(y);
                                        Child4.child4.Invalidate();
                                        // k is disposed after its removal and after the snapshot
                                        // read.
                                        k.Dispose();
                                        // Controls changed, so the foreach must end here.
                                        break;
                                    } else {
                                        // No match with this k. Only frmval 4 is restored without
                                        // a match; other values move on to the next control.
                                        if (Child4.child4.temp3[y].frmval == 4) {
                                            Redo.Enabled = true;
                                            this.re.Enabled = true;
                                            if (PickBox.picbox.m_control != null)
                                                PickBox.picbox.Remove();

                                            // Same copy and later overwrites as in the matching
                                            // branch.
                                            control.toolbordercheck = Child4.child4.temp3[y].toolbordrchk;
                                            control.stringalign = Child4.child4.temp3[y].stringalign;
                                            control.txtautochk = Child4.child4.temp3[y].wrap;
                                            control.txtshrink = Child4.child4.temp3[y].shrink;
                                            control.dupshdw1 = Child4.child4.temp3[y].dupshdwangle1;
                                            control.dupshdw2 = Child4.child4.temp3[y].dupshdwangle2;
                                            control.barchk = Child4.child4.temp3[y].barcodechk;
                                            control.pencilshape = Child4.child4.temp3[y].pencilshapes;
                                            control.duptxtfont = Child4.child4.temp3[y].duptxtfont;

                                            control.Name = Child4.child4.temp3[y].Name;
                                            control.BackgroundImage = Child4.child4.temp3[y].ControlImage;
                                            control.img = control.image = Child4.child4.temp3[y].Image;
                                            control.imgpath = Child4.child4.temp3[y].Imagepath;
                                            control.Width = Child4.child4.temp3[y].Width;
                                            control.Height = Child4.child4.temp3[y].Height;
                                            control.Location = Child4.child4.temp3[y].Loc;
                                            control.ID = Child4.child4.temp3[y].Id;
                                            control._wordtext = Child4.child4.temp3[y].WordText;
                                            control.Color = Child4.child4.temp3[y].Color;
                                            control.color1 = Child4.child4.temp3[y].tbcolor1;
                                            control.color2 = Child4.child4.temp3[y].tbcolor2;
                                            control.Borderwidth = Child4.child4.temp3[y].borwidth;
                                            control.Dashstyle = Child4.child4.temp3[y].borstyle;
                                            control.Hatch = Child4.child4.temp3[y].hatch;
                                            control.hatchstyle = Child4.child4.temp3[y].hatchstyle;
                                            control.rotate = Child4.child4.temp3[y].trotateangle;
                                            control.transparency = Child4.child4.temp3[y].transparency;
                                            control.gradientrotate = Child4.child4.temp3[y].grayangle;
                                            control.Control = Child4.child4.temp3[y].controlstatus;
                                            control.backangle = Child4.child4.temp3[y].bangle;
                                            control.backcolor1 = Child4.child4.temp3[y].bcolor1;
                                            control.backcolor2 = Child4.child4.temp3[y].bcolor2;
                                            control.Bordercheck = Child4.child4.temp3[y].bordercheck;
                                            // The barcode values are written here and again
                                            // further down with the same fields.
                                            control.baralign = Child4.child4.temp3[y].baralign;
                                            control.barlblloc = Child4.child4.temp3[y].barlblloc;
                                            control.barsource = Child4.child4.temp3[y].barsource;
                                            control.bardataset = Child4.child4.temp3[y].bardataset;
                                            control.barencode = Child4.child4.temp3[y].barencode;
                                            control.barrotate = Child4.child4.temp3[y].barrotate;
                                            control.toolbordercheck = Child4.child4.temp3[y].ctrlbordrchk;
                                            // A false Bordercheck forces Bordercolor1 to
                                            // Color.Transparent.
                                            if (control.Bordercheck == true) {
                                                control.Bordercolor1 = Child4.child4.temp3[y].bordercolor;
                                            } else {
                                                control.Bordercolor1 = Color.Transparent;
                                            }
                                            control.Borderwidth1 = Child4.child4.temp3[y].borderwidth;
                                            control.Borderstyle1 = Child4.child4.temp3[y].borderstyle;
                                            control.forangle = Child4.child4.temp3[y].fangle;
                                            control.forcolor1 = Child4.child4.temp3[y].fcolor1;
                                            control.forcolor2 = Child4.child4.temp3[y].fcolor2;
                                            control.textfont = Child4.child4.temp3[y].font;
                                            control.Text1 = Child4.child4.temp3[y].text;
                                            control.RotationAngle1 = Child4.child4.temp3[y].rotateangle;
                                            control.Forcolorstyle = Child4.child4.temp3[y].Forstyle;
                                            control.Backcolorstyle = Child4.child4.temp3[y].Backstyle;
                                            control.Wingfonttext = Child4.child4.temp3[y].fonttext;
                                            control.Wingfontname = Child4.child4.temp3[y].fonttype;
                                            control.linecolor = Child4.child4.temp3[y].linecolor;
                                            control.startcap = Child4.child4.temp3[y].startcap;
                                            control.endcap = Child4.child4.temp3[y].endcap;
                                            control.linedirection = Child4.child4.temp3[y].linedir;
                                            control.linepoint1 = Child4.child4.temp3[y].linepoint1;
                                            control.linepoint2 = Child4.child4.temp3[y].linepoint2;
                                            control.toolbordercheck = Child4.child4.temp3[y].ctrlbordrchk;
                                            control.stringalign = Child4.child4.temp3[y].textalign;
                                            control.txtautochk = Child4.child4.temp3[y].textautochk;
                                            control.shadowcheck = Child4.child4.temp3[y].shdwcheck;
                                            control.shdwangle1 = Child4.child4.temp3[y].shdwangle1;
                                            control.shdwangle2 = Child4.child4.temp3[y].shdwangle2;
                                            control.dupshdw1 = Child4.child4.temp3[y].shdwangle1;
                                            control.dupshdw2 = Child4.child4.temp3[y].shdwangle2;
                                            control.shdwcolr = Child4.child4.temp3[y].shdwclr;
                                            control.arcstartangle = Child4.child4.temp3[y].arcstartangle;
                                            control.arcsweepangle = Child4.child4.temp3[y].arcsweepangle;
                                            control.baralign = Child4.child4.temp3[y].baralign;
                                            control.barlblloc = Child4.child4.temp3[y].barlblloc;
                                            control.barsource = Child4.child4.temp3[y].barsource;
                                            control.bardataset = Child4.child4.temp3[y].bardataset;
                                            control.barencode = Child4.child4.temp3[y].barencode;
                                            control.barrotate = Child4.child4.temp3[y].barrotate;
                                            control.bardata = Child4.child4.temp3[y].bartable;
                                            control.enable = Child4.child4.temp3[y].Enable;

                                            // Add after the copy, WireControl after Add.
                                            Child4.child4.Controls.Add(control);
                                            PickBox.picbox.WireControl(control);

                                            control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.click);
                                            if (control == UserControl_picbox.picbox)
                                                control.DoubleClick += new System.EventHandler(Child4.child4.control_click);
                                            if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                                control.DoubleClick += new System.EventHandler(Child4.child4.text_click);
                                            if (control == line.linecon)
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.line_click);
                                            // sign is tested before barcode here. The two attach
                                            // to different events, so this order does not change
                                            // which handlers a control gets.
                                            if (control.Name == "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.signature_click);
                                            if (control == barcode.bar)
                                                control.DoubleClick += new System.EventHandler(Child4.child4.img_click);
                                            if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                                control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.usercontrol_click);
                                            if (Child4.child4.temp3[y].frmval == 1) {
                                                enteredcontrol3 = control;
                                                undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else if (Child4.child4.temp3[y].frmval == 4) {
                                                undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            } else {
                                                undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                            }
                                            control.Show();
                                            control.BringToFront();
                                            // temp3[y] is removed after its last read.
                                            Child4.child4.temp3.RemoveAt(y);
                                            Child4.child4.Invalidate();
                                            // This leaves the foreach right after Add.
                                            break;
                                        }
                                    }
                                }
                                // Ends the for loop after the newest entry. An unmatched entry
                                // whose frmval is not 4 stays in temp3.
                                break;
                            } else {
                                // Empty child: the entry is restored unconditionally.
                                Redo.Enabled = true;
                                this.re.Enabled = true;
                                // Same copy as above, with the same later overwrites.
                                control.toolbordercheck = Child4.child4.temp3[y].toolbordrchk;
                                control.stringalign = Child4.child4.temp3[y].stringalign;
                                control.txtautochk = Child4.child4.temp3[y].wrap;
                                control.txtshrink = Child4.child4.temp3[y].shrink;
                                control.dupshdw1 = Child4.child4.temp3[y].dupshdwangle1;
                                control.dupshdw2 = Child4.child4.temp3[y].dupshdwangle2;
                                control.barchk = Child4.child4.temp3[y].barcodechk;
                                control.pencilshape = Child4.child4.temp3[y].pencilshapes;
                                control.duptxtfont = Child4.child4.temp3[y].duptxtfont;

                                control.Name = Child4.child4.temp3[y].Name;
                                control.BackgroundImage = Child4.child4.temp3[y].ControlImage;
                                control.img = control.image = Child4.child4.temp3[y].Image;
                                control.imgpath = Child4.child4.temp3[y].Imagepath;
                                control.Width = Child4.child4.temp3[y].Width;
                                control.Height = Child4.child4.temp3[y].Height;
                                control.Location = Child4.child4.temp3[y].Loc;
                                control.ID = Child4.child4.temp3[y].Id;
                                control._wordtext = Child4.child4.temp3[y].WordText;
                                control.Color = Child4.child4.temp3[y].Color;
                                control.color1 = Child4.child4.temp3[y].tbcolor1;
                                control.color2 = Child4.child4.temp3[y].tbcolor2;
                                control.Borderwidth = Child4.child4.temp3[y].borwidth;
                                control.Dashstyle = Child4.child4.temp3[y].borstyle;
                                control.Hatch = Child4.child4.temp3[y].hatch;
                                control.hatchstyle = Child4.child4.temp3[y].hatchstyle;
                                control.rotate = Child4.child4.temp3[y].trotateangle;
                                control.transparency = Child4.child4.temp3[y].transparency;
                                control.gradientrotate = Child4.child4.temp3[y].grayangle;
                                control.Control = Child4.child4.temp3[y].controlstatus;
                                control.backangle = Child4.child4.temp3[y].bangle;
                                control.backcolor1 = Child4.child4.temp3[y].bcolor1;
                                control.backcolor2 = Child4.child4.temp3[y].bcolor2;
                                control.Bordercheck = Child4.child4.temp3[y].bordercheck;
                                // The barcode values are written here and again further down with
                                // the same fields.
                                control.baralign = Child4.child4.temp3[y].baralign;
                                control.barlblloc = Child4.child4.temp3[y].barlblloc;
                                control.barsource = Child4.child4.temp3[y].barsource;
                                control.bardataset = Child4.child4.temp3[y].bardataset;
                                control.barencode = Child4.child4.temp3[y].barencode;
                                control.barrotate = Child4.child4.temp3[y].barrotate;
                                control.toolbordercheck = Child4.child4.temp3[y].ctrlbordrchk;
                                if (control.Bordercheck == true) {
                                    control.Bordercolor1 = Child4.child4.temp3[y].bordercolor;
                                } else {
                                    control.Bordercolor1 = Color.Transparent;
                                }
                                control.Borderwidth1 = Child4.child4.temp3[y].borderwidth;
                                control.Borderstyle1 = Child4.child4.temp3[y].borderstyle;
                                control.forangle = Child4.child4.temp3[y].fangle;
                                control.forcolor1 = Child4.child4.temp3[y].fcolor1;
                                control.forcolor2 = Child4.child4.temp3[y].fcolor2;
                                control.textfont = Child4.child4.temp3[y].font;
                                control.Text1 = Child4.child4.temp3[y].text;
                                control.RotationAngle1 = Child4.child4.temp3[y].rotateangle;
                                control.Forcolorstyle = Child4.child4.temp3[y].Forstyle;
                                control.Backcolorstyle = Child4.child4.temp3[y].Backstyle;
                                control.Wingfonttext = Child4.child4.temp3[y].fonttext;
                                control.Wingfontname = Child4.child4.temp3[y].fonttype;
                                control.linecolor = Child4.child4.temp3[y].linecolor;
                                control.startcap = Child4.child4.temp3[y].startcap;
                                control.endcap = Child4.child4.temp3[y].endcap;
                                control.linedirection = Child4.child4.temp3[y].linedir;
                                control.linepoint1 = Child4.child4.temp3[y].linepoint1;
                                control.linepoint2 = Child4.child4.temp3[y].linepoint2;
                                control.toolbordercheck = Child4.child4.temp3[y].ctrlbordrchk;
                                control.stringalign = Child4.child4.temp3[y].textalign;
                                control.txtautochk = Child4.child4.temp3[y].textautochk;
                                control.shadowcheck = Child4.child4.temp3[y].shdwcheck;
                                control.shdwangle1 = Child4.child4.temp3[y].shdwangle1;
                                control.shdwangle2 = Child4.child4.temp3[y].shdwangle2;
                                control.dupshdw1 = Child4.child4.temp3[y].shdwangle1;
                                control.dupshdw2 = Child4.child4.temp3[y].shdwangle2;
                                control.shdwcolr = Child4.child4.temp3[y].shdwclr;
                                control.arcstartangle = Child4.child4.temp3[y].arcstartangle;
                                control.arcsweepangle = Child4.child4.temp3[y].arcsweepangle;
                                control.baralign = Child4.child4.temp3[y].baralign;
                                control.barlblloc = Child4.child4.temp3[y].barlblloc;
                                control.barsource = Child4.child4.temp3[y].barsource;
                                control.bardataset = Child4.child4.temp3[y].bardataset;
                                control.barencode = Child4.child4.temp3[y].barencode;
                                control.barrotate = Child4.child4.temp3[y].barrotate;
                                control.bardata = Child4.child4.temp3[y].bartable;
                                control.enable = Child4.child4.temp3[y].Enable;

                                // Add after the full copy, WireControl after Add.
                                Child4.child4.Controls.Add(control);
                                PickBox.picbox.WireControl(control);

                                control.MouseClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.click);
                                if (control == UserControl_picbox.picbox)
                                    control.DoubleClick += new System.EventHandler(Child4.child4.control_click);
                                if (control == ZalviLin.Controls.TextLabel.txtlbl)
                                    control.DoubleClick += new System.EventHandler(Child4.child4.text_click);
                                if (control == line.linecon)
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.line_click);
                                if (control.Name == "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.signature_click);
                                if (control == barcode.bar)
                                    control.DoubleClick += new System.EventHandler(Child4.child4.img_click);
                                if (control.Name != "UserControl_picbox" && control.Name != "TextLabel" && control.Name != "line" && control.Name != "barcode" && control.Name != "sign")
                                    control.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Child4.child4.usercontrol_click);
                                // Same mapping. The snapshot comes from the restored control.
                                if (Child4.child4.temp3[y].frmval == 1) {
                                    enteredcontrol3 = control;
                                    undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 1, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else if (Child4.child4.temp3[y].frmval == 4) {
                                    undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 4, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                } else {
                                    undotemp3.Add1(new Classinputstore(control.BackgroundImage, control.Name, control.BackColor, control.Wordtext, control.Width, control.Height, control.Location, control.Font, control._wingfonttext, control._wingfontname, control.Color, control.Borderwidth, control.Dashstyle, control.color1, control.color2, control.transparency, control.rotate, control.hatchstyle, control.Hatch, control.gradientrotate, control.forcolor1, control.forcolor2, control.backcolor1, control.backcolor2, control.forangle, control.backangle, control.RotationAngle1, control.Text1, control.textfont, control.Bordercolor1, control.Borderwidth1, control.Borderstyle1, 2, control.Forcolorstyle, control.Backcolorstyle, control.Bordercheck, control.Control, control.imgpath, control.image, control.ID, control.Brightness, control.Gamma, control.Contrast, control.Hue, control.gray, control.invert, control.flipvertical, control.fliphorizontal, control.Picturebordercheck, control.baralign, control.barlblloc, control.barsource, control.bardataset, control.barencode, control.barrotate, control.enable, control.startcap, control.endcap, control.linedirection, control.linepoint1, control.linepoint2, control.linecolor, control.bardata, control.barcount, control.shadowcheck, control.shdwangle1, control.shdwangle2, control.shdwcolr, control.TextOrientation, control.toolbordercheck, control.stringalign, control.txtautochk, control.arcstartangle, control.arcsweepangle, control.toolbordercheck, control.stringalign, control.txtautochk, control.txtshrink, control.dupshdw1, control.dupshdw2, control.barchk, control.pencilshape, control.duptxtfont));
                                }
                                control.Show();
                                control.BringToFront();
                                // temp3[y] is removed after its last read.
                                Child4.child4.temp3.RemoveAt(y);
                                Child4.child4.Invalidate();
                                // This ends the for loop on this path.
                                break;
                            }
                        }
                    } else {
                        // The entered control is removed and disposed. temp3 is unchanged and no
                        // undotemp3 entry is recorded.
                        Child4.child4.Controls.Remove(enteredcontrol3);
                        enteredcontrol3.Dispose();
                        enteredcontrol3 = null;
                        // un and undo are disabled only when temp3 is empty after this removal.
                        if (Child4.child4.temp3.Count == 0) {
                            this.un.Enabled = false;
                            this.undo.Enabled = false;
                            if (PickBox.picbox.m_control != null)
                                PickBox.picbox.Remove();
                        }
                        // Repaint after the removal.
                        Child4.child4.Invalidate();
                    }
                }

            }
            catch (System.Exception undoo) {
                // Every exception in the method ends up here and is only shown: the text is the
                // exception message plus a period, captioned with Application.ProductName. The
                // method returns normally afterwards.
                System.Windows.Forms.MessageBox.Show(this, undoo.Message + ".", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
    }
}
