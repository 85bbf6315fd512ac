/*
 * Cuts, copies and pastes one design element on whichever of four pages (Child1.child,
 * Child2.child2, Child3.child3, Child4.child4) is currently shown in panel1. Cut and copy put
 * copypastecontrol on the clipboard through ControlFactory, save the zoom percentage from tZoom in
 * controlvalue and set wascut; cut also records the page's selected element in that page's undo
 * list and removes it. Paste rebuilds a control from the clipboard, attaches it to the page's
 * click handlers, shifts it, rescales it from the saved zoom to the current one, records it for
 * undo and turns the undo commands on. The fields copypastecontrol, controlvalue and wascut link
 * the calls, so a paste reads what an earlier cut or copy left in them.
 */
using System;
using System.Drawing;
using BarcodeLib;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Net.Mail;
using ZalviLin.Controls;
using System.Drawing.Printing;

namespace ZalviLin
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Acts on the first flag that is true, in the order Cut, Copy, Paste, and ignores any
        /// later true flag. If all three are false, or copypastecontrol is null, nothing changes.
        /// Each branch reads the zoom from tZoom.Text, so that text has to be a whole number
        /// followed by '%'.
        /// </summary>
        public void CutCopyPasteDelete(bool Cut, bool Copy, bool Paste)
        {
            if (Cut)
            {
                // copypastecontrol is the element sent to the clipboard. When it is null the whole
                // cut is skipped, including the wascut update and the command changes below.
                if (copypastecontrol != null)
                {
                    // retflag is an instance method, so a ControlFactory is created to build the
                    // delegate; CopyCtrl2ClipBoard and GetCtrlFromClipBoard are called statically
                    // and do not use this instance.
                    ControlFactory cf1 = new ControlFactory();
                    sendflagwithid aqflg1 = new sendflagwithid(cf1.retflag);
                    // Cut passes true to retflag, and Copy passes false. Together with wascut,
                    // this tells later code whether the clipboard came from a cut or a copy.
                    aqflg1(Cut, this);
                    aqflg1 = null;
                    aqflg1 -= new sendflagwithid(cf1.retflag);
                    // The clipboard copy is made before anything is removed, so it still carries
                    // the element's current properties. Paste later rebuilds a control from it
                    // with GetCtrlFromClipBoard.
                    ControlFactory.CopyCtrl2ClipBoard(copypastecontrol);
                    // PickBox.picbox.Remove is called on cut only; the copy branch does not call
                    // it.
                    PickBox.picbox.Remove();
                    // With tZoom.Text "150%", LastIndexOf('%') is 3, Remove(3) leaves "150" and
                    // controlvalue becomes 150. Text without '%' gives an index of -1, and
                    // Remove(-1) throws ArgumentOutOfRangeException; a prefix that is not a number
                    // makes Convert.ToInt32 throw FormatException. Paste hands the saved value to
                    // resizepaste.
                    controlvalue = Convert.ToInt32(tZoom.Text.Remove(tZoom.Text.LastIndexOf('%')));

                    // The four page checks are separate ifs, not else-ifs, so each page that is a
                    // child of panel1 is handled. Each page keeps its own undo list: temp, temp1,
                    // temp2 and temp3.
                    if (panel1.Controls.Contains(Child1.child))
                    {
                        // The snapshot is built before Controls.Remove, so the record holds the
                        // element's last values. The arguments are positional and must follow the
                        // Classinputstore constructor's parameter order exactly. All eight such
                        // calls in this method pass the same list, so a new property has to be
                        // added to each of them. The literal after Borderstyle1 is 4 here, where
                        // paste passes 1.
                        Child1.child.temp.Add1(new Classinputstore(Child1.child.selectcontrol.BackgroundImage, Child1.child.selectcontrol.Name, Child1.child.selectcontrol.BackColor, Child1.child.selectcontrol.Wordtext, Child1.child.selectcontrol.Width, Child1.child.selectcontrol.Height, Child1.child.selectcontrol.Location, Child1.child.selectcontrol.Font, Child1.child.selectcontrol._wingfonttext, Child1.child.selectcontrol._wingfontname, Child1.child.selectcontrol.Color, Child1.child.selectcontrol.Borderwidth, Child1.child.selectcontrol.Dashstyle, Child1.child.selectcontrol.color1, Child1.child.selectcontrol.color2, Child1.child.selectcontrol.transparency, Child1.child.selectcontrol.rotate, Child1.child.selectcontrol.hatchstyle, Child1.child.selectcontrol.Hatch, Child1.child.selectcontrol.gradientrotate, Child1.child.selectcontrol.forcolor1, Child1.child.selectcontrol.forcolor2, Child1.child.selectcontrol.backcolor1, Child1.child.selectcontrol.backcolor2, Child1.child.selectcontrol.forangle, Child1.child.selectcontrol.backangle, Child1.child.selectcontrol.RotationAngle1, Child1.child.selectcontrol.Text1, Child1.child.selectcontrol.textfont, Child1.child.selectcontrol.Bordercolor1, Child1.child.selectcontrol.Borderwidth1, Child1.child.selectcontrol.Borderstyle1, 4, Child1.child.selectcontrol.Forcolorstyle, Child1.child.selectcontrol.Backcolorstyle, Child1.child.selectcontrol.Bordercheck, Child1.child.selectcontrol.Control, Child1.child.selectcontrol.imgpath, Child1.child.selectcontrol.image, Child1.child.selectcontrol.ID, Child1.child.selectcontrol.Brightness, Child1.child.selectcontrol.Gamma, Child1.child.selectcontrol.Contrast, Child1.child.selectcontrol.Hue, Child1.child.selectcontrol.gray, Child1.child.selectcontrol.invert, Child1.child.selectcontrol.flipvertical, Child1.child.selectcontrol.fliphorizontal, Child1.child.selectcontrol.Picturebordercheck, Child1.child.selectcontrol.baralign, Child1.child.selectcontrol.barlblloc, Child1.child.selectcontrol.barsource, Child1.child.selectcontrol.bardataset, Child1.child.selectcontrol.barencode, Child1.child.selectcontrol.barrotate, Child1.child.selectcontrol.enable, Child1.child.selectcontrol.startcap, Child1.child.selectcontrol.endcap, Child1.child.selectcontrol.linedirection, Child1.child.selectcontrol.linepoint1, Child1.child.selectcontrol.linepoint2, Child1.child.selectcontrol.linecolor, Child1.child.selectcontrol.bardata, Child1.child.selectcontrol.barcount, Child1.child.selectcontrol.shadowcheck, Child1.child.selectcontrol.shdwangle1, Child1.child.selectcontrol.shdwangle2, Child1.child.selectcontrol.shdwcolr, Child1.child.selectcontrol.TextOrientation, Child1.child.selectcontrol.toolbordercheck, Child1.child.selectcontrol.stringalign, Child1.child.selectcontrol.txtautochk, Child1.child.selectcontrol.arcstartangle, Child1.child.selectcontrol.arcsweepangle, Child1.child.selectcontrol.toolbordercheck, Child1.child.selectcontrol.stringalign, Child1.child.selectcontrol.txtautochk, Child1.child.selectcontrol.txtshrink, Child1.child.selectcontrol.dupshdw1, Child1.child.selectcontrol.dupshdw2, Child1.child.selectcontrol.barchk, Child1.child.selectcontrol.pencilshape, Child1.child.selectcontrol.duptxtfont));
                        // What leaves the page is its selectcontrol, while the clipboard received
                        // copypastecontrol. A cut takes out the copied element only when both
                        // refer to the same control.
                        Child1.child.Controls.Remove(Child1.child.selectcontrol);
                        // Invalidate queues a repaint of the page so the area the element covered
                        // is redrawn.
                        Child1.child.Invalidate();
                    }
                    // Same steps for the second page, with its record going into temp1.
                    if (panel1.Controls.Contains(Child2.child2))
                    {
                        Child2.child2.temp1.Add1(new Classinputstore(Child2.child2.selectcontrol.BackgroundImage, Child2.child2.selectcontrol.Name, Child2.child2.selectcontrol.BackColor, Child2.child2.selectcontrol.Wordtext, Child2.child2.selectcontrol.Width, Child2.child2.selectcontrol.Height, Child2.child2.selectcontrol.Location, Child2.child2.selectcontrol.Font, Child2.child2.selectcontrol._wingfonttext, Child2.child2.selectcontrol._wingfontname, Child2.child2.selectcontrol.Color, Child2.child2.selectcontrol.Borderwidth, Child2.child2.selectcontrol.Dashstyle, Child2.child2.selectcontrol.color1, Child2.child2.selectcontrol.color2, Child2.child2.selectcontrol.transparency, Child2.child2.selectcontrol.rotate, Child2.child2.selectcontrol.hatchstyle, Child2.child2.selectcontrol.Hatch, Child2.child2.selectcontrol.gradientrotate, Child2.child2.selectcontrol.forcolor1, Child2.child2.selectcontrol.forcolor2, Child2.child2.selectcontrol.backcolor1, Child2.child2.selectcontrol.backcolor2, Child2.child2.selectcontrol.forangle, Child2.child2.selectcontrol.backangle, Child2.child2.selectcontrol.RotationAngle1, Child2.child2.selectcontrol.Text1, Child2.child2.selectcontrol.textfont, Child2.child2.selectcontrol.Bordercolor1, Child2.child2.selectcontrol.Borderwidth1, Child2.child2.selectcontrol.Borderstyle1, 4, Child2.child2.selectcontrol.Forcolorstyle, Child2.child2.selectcontrol.Backcolorstyle, Child2.child2.selectcontrol.Bordercheck, Child2.child2.selectcontrol.Control, Child2.child2.selectcontrol.imgpath, Child2.child2.selectcontrol.image, Child2.child2.selectcontrol.ID, Child2.child2.selectcontrol.Brightness, Child2.child2.selectcontrol.Gamma, Child2.child2.selectcontrol.Contrast, Child2.child2.selectcontrol.Hue, Child2.child2.selectcontrol.gray, Child2.child2.selectcontrol.invert, Child2.child2.selectcontrol.flipvertical, Child2.child2.selectcontrol.fliphorizontal, Child2.child2.selectcontrol.Picturebordercheck, Child2.child2.selectcontrol.baralign, Child2.child2.selectcontrol.barlblloc, Child2.child2.selectcontrol.barsource, Child2.child2.selectcontrol.bardataset, Child2.child2.selectcontrol.barencode, Child2.child2.selectcontrol.barrotate, Child2.child2.selectcontrol.enable, Child2.child2.selectcontrol.startcap, Child2.child2.selectcontrol.endcap, Child2.child2.selectcontrol.linedirection, Child2.child2.selectcontrol.linepoint1, Child2.child2.selectcontrol.linepoint2, Child2.child2.selectcontrol.linecolor, Child2.child2.selectcontrol.bardata, Child2.child2.selectcontrol.barcount, Child2.child2.selectcontrol.shadowcheck, Child2.child2.selectcontrol.shdwangle1, Child2.child2.selectcontrol.shdwangle2, Child2.child2.selectcontrol.shdwcolr, Child2.child2.selectcontrol.TextOrientation, Child2.child2.selectcontrol.toolbordercheck, Child2.child2.selectcontrol.stringalign, Child2.child2.selectcontrol.txtautochk, Child2.child2.selectcontrol.arcstartangle, Child2.child2.selectcontrol.arcsweepangle, Child2.child2.selectcontrol.toolbordercheck, Child2.child2.selectcontrol.stringalign, Child2.child2.selectcontrol.txtautochk, Child2.child2.selectcontrol.txtshrink, Child2.child2.selectcontrol.dupshdw1, Child2.child2.selectcontrol.dupshdw2, Child2.child2.selectcontrol.barchk, Child2.child2.selectcontrol.pencilshape, Child2.child2.selectcontrol.duptxtfont));
                        Child2.child2.Controls.Remove(Child2.child2.selectcontrol);
                        Child2.child2.Invalidate();
                    }
                    // Same steps for the third page, with its record going into temp2.
                    if (panel1.Controls.Contains(Child3.child3))
                    {
                        Child3.child3.temp2.Add1(new Classinputstore(Child3.child3.selectcontrol.BackgroundImage, Child3.child3.selectcontrol.Name, Child3.child3.selectcontrol.BackColor, Child3.child3.selectcontrol.Wordtext, Child3.child3.selectcontrol.Width, Child3.child3.selectcontrol.Height, Child3.child3.selectcontrol.Location, Child3.child3.selectcontrol.Font, Child3.child3.selectcontrol._wingfonttext, Child3.child3.selectcontrol._wingfontname, Child3.child3.selectcontrol.Color, Child3.child3.selectcontrol.Borderwidth, Child3.child3.selectcontrol.Dashstyle, Child3.child3.selectcontrol.color1, Child3.child3.selectcontrol.color2, Child3.child3.selectcontrol.transparency, Child3.child3.selectcontrol.rotate, Child3.child3.selectcontrol.hatchstyle, Child3.child3.selectcontrol.Hatch, Child3.child3.selectcontrol.gradientrotate, Child3.child3.selectcontrol.forcolor1, Child3.child3.selectcontrol.forcolor2, Child3.child3.selectcontrol.backcolor1, Child3.child3.selectcontrol.backcolor2, Child3.child3.selectcontrol.forangle, Child3.child3.selectcontrol.backangle, Child3.child3.selectcontrol.RotationAngle1, Child3.child3.selectcontrol.Text1, Child3.child3.selectcontrol.textfont, Child3.child3.selectcontrol.Bordercolor1, Child3.child3.selectcontrol.Borderwidth1, Child3.child3.selectcontrol.Borderstyle1, 4, Child3.child3.selectcontrol.Forcolorstyle, Child3.child3.selectcontrol.Backcolorstyle, Child3.child3.selectcontrol.Bordercheck, Child3.child3.selectcontrol.Control, Child3.child3.selectcontrol.imgpath, Child3.child3.selectcontrol.image, Child3.child3.selectcontrol.ID, Child3.child3.selectcontrol.Brightness, Child3.child3.selectcontrol.Gamma, Child3.child3.selectcontrol.Contrast, Child3.child3.selectcontrol.Hue, Child3.child3.selectcontrol.gray, Child3.child3.selectcontrol.invert, Child3.child3.selectcontrol.flipvertical, Child3.child3.selectcontrol.fliphorizontal, Child3.child3.selectcontrol.Picturebordercheck, Child3.child3.selectcontrol.baralign, Child3.child3.selectcontrol.barlblloc, Child3.child3.selectcontrol.barsource, Child3.child3.selectcontrol.bardataset, Child3.child3.selectcontrol.barencode, Child3.child3.selectcontrol.barrotate, Child3.child3.selectcontrol.enable, Child3.child3.selectcontrol.startcap, Child3.child3.selectcontrol.endcap, Child3.child3.selectcontrol.linedirection, Child3.child3.selectcontrol.linepoint1, Child3.child3.selectcontrol.linepoint2, Child3.child3.selectcontrol.linecolor, Child3.child3.selectcontrol.bardata, Child3.child3.selectcontrol.barcount, Child3.child3.selectcontrol.shadowcheck, Child3.child3.selectcontrol.shdwangle1, Child3.child3.selectcontrol.shdwangle2, Child3.child3.selectcontrol.shdwcolr, Child3.child3.selectcontrol.TextOrientation, Child3.child3.selectcontrol.toolbordercheck, Child3.child3.selectcontrol.stringalign, Child3.child3.selectcontrol.txtautochk, Child3.child3.selectcontrol.arcstartangle, Child3.child3.selectcontrol.arcsweepangle, Child3.child3.selectcontrol.toolbordercheck, Child3.child3.selectcontrol.stringalign, Child3.child3.selectcontrol.txtautochk, Child3.child3.selectcontrol.txtshrink, Child3.child3.selectcontrol.dupshdw1, Child3.child3.selectcontrol.dupshdw2, Child3.child3.selectcontrol.barchk, Child3.child3.selectcontrol.pencilshape, Child3.child3.selectcontrol.duptxtfont));
                        Child3.child3.Controls.Remove(Child3.child3.selectcontrol);
                        Child3.child3.Invalidate();
                    }
                    // Same steps for the fourth page, with its record going into temp3.
                    if (panel1.Controls.Contains(Child4.child4))
                    {
                        Child4.child4.temp3.Add1(new Classinputstore(Child4.child4.selectcontrol.BackgroundImage, Child4.child4.selectcontrol.Name, Child4.child4.selectcontrol.BackColor, Child4.child4.selectcontrol.Wordtext, Child4.child4.selectcontrol.Width, Child4.child4.selectcontrol.Height, Child4.child4.selectcontrol.Location, Child4.child4.selectcontrol.Font, Child4.child4.selectcontrol._wingfonttext, Child4.child4.selectcontrol._wingfontname, Child4.child4.selectcontrol.Color, Child4.child4.selectcontrol.Borderwidth, Child4.child4.selectcontrol.Dashstyle, Child4.child4.selectcontrol.color1, Child4.child4.selectcontrol.color2, Child4.child4.selectcontrol.transparency, Child4.child4.selectcontrol.rotate, Child4.child4.selectcontrol.hatchstyle, Child4.child4.selectcontrol.Hatch, Child4.child4.selectcontrol.gradientrotate, Child4.child4.selectcontrol.forcolor1, Child4.child4.selectcontrol.forcolor2, Child4.child4.selectcontrol.backcolor1, Child4.child4.selectcontrol.backcolor2, Child4.child4.selectcontrol.forangle, Child4.child4.selectcontrol.backangle, Child4.child4.selectcontrol.RotationAngle1, Child4.child4.selectcontrol.Text1, Child4.child4.selectcontrol.textfont, Child4.child4.selectcontrol.Bordercolor1, Child4.child4.selectcontrol.Borderwidth1, Child4.child4.selectcontrol.Borderstyle1, 4, Child4.child4.selectcontrol.Forcolorstyle, Child4.child4.selectcontrol.Backcolorstyle, Child4.child4.selectcontrol.Bordercheck, Child4.child4.selectcontrol.Control, Child4.child4.selectcontrol.imgpath, Child4.child4.selectcontrol.image, Child4.child4.selectcontrol.ID, Child4.child4.selectcontrol.Brightness, Child4.child4.selectcontrol.Gamma, Child4.child4.selectcontrol.Contrast, Child4.child4.selectcontrol.Hue, Child4.child4.selectcontrol.gray, Child4.child4.selectcontrol.invert, Child4.child4.selectcontrol.flipvertical, Child4.child4.selectcontrol.fliphorizontal, Child4.child4.selectcontrol.Picturebordercheck, Child4.child4.selectcontrol.baralign, Child4.child4.selectcontrol.barlblloc, Child4.child4.selectcontrol.barsource, Child4.child4.selectcontrol.bardataset, Child4.child4.selectcontrol.barencode, Child4.child4.selectcontrol.barrotate, Child4.child4.selectcontrol.enable, Child4.child4.selectcontrol.startcap, Child4.child4.selectcontrol.endcap, Child4.child4.selectcontrol.linedirection, Child4.child4.selectcontrol.linepoint1, Child4.child4.selectcontrol.linepoint2, Child4.child4.selectcontrol.linecolor, Child4.child4.selectcontrol.bardata, Child4.child4.selectcontrol.barcount, Child4.child4.selectcontrol.shadowcheck, Child4.child4.selectcontrol.shdwangle1, Child4.child4.selectcontrol.shdwangle2, Child4.child4.selectcontrol.shdwcolr, Child4.child4.selectcontrol.TextOrientation, Child4.child4.selectcontrol.toolbordercheck, Child4.child4.selectcontrol.stringalign, Child4.child4.selectcontrol.txtautochk, Child4.child4.selectcontrol.arcstartangle, Child4.child4.selectcontrol.arcsweepangle, Child4.child4.selectcontrol.toolbordercheck, Child4.child4.selectcontrol.stringalign, Child4.child4.selectcontrol.txtautochk, Child4.child4.selectcontrol.txtshrink, Child4.child4.selectcontrol.dupshdw1, Child4.child4.selectcontrol.dupshdw2, Child4.child4.selectcontrol.barchk, Child4.child4.selectcontrol.pencilshape, Child4.child4.selectcontrol.duptxtfont));
                        // After removal the element's values remain in the temp3 record and on the
                        // clipboard.
                        Child4.child4.Controls.Remove(Child4.child4.selectcontrol);
                        Child4.child4.Invalidate();
                    }
                    // wascut is true after a cut and false after a copy.
                    wascut = true;
                    Cut = false;
                    // After a cut nothing stays selected, so commands that need a selection are
                    // turned off, Cut with them, so the removed element is not cut again.
                    copycon.Enabled = false;
                    // Only Child1.child's own Copy, Cut, Delete, BringToFront and SendToBack items
                    // are turned off, whichever page was active. The other items here are fields
                    // of the main form.
                    Child1.child.Copy.Enabled = false;
                    CopyControl.Enabled = false;
                    deletecon.Enabled = false;
                    cutcon.Enabled = false;
                    CutControl.Enabled = false;
                    Child1.child.Cut.Enabled = false;
                    Child1.child.Delete.Enabled = false;
                    DeleteControl.Enabled = false;
                    Child1.child.BringToFront.Enabled = false;
                    Child1.child.SendToBack.Enabled = false;
                    bringToFrontToolStripMenuItem.Enabled = false;
                    sendToBackToolStripMenuItem.Enabled = false;
                    brngfrnt.Enabled = false;
                    sndback.Enabled = false;
                    lockToolStripMenuItem.Enabled = false;
                    unlockToolStripMenuItem.Enabled = false;
                    lockcon.Enabled = false;
                    unlockcon.Enabled = false;
                    // The six alignment commands exist both as buttons and as menu items, and both
                    // sets are turned off together so the toolbar and the menus stay in step.
                    leftalign.Enabled = false;
                    topalgn.Enabled = false;
                    bottomalign.Enabled = false;
                    halign.Enabled = false;
                    valign.Enabled = false;
                    rytalign.Enabled = false;
                    leftToolStripMenuItem.Enabled = false;
                    rightToolStripMenuItem.Enabled = false;
                    topToolStripMenuItem.Enabled = false;
                    bottomToolStripMenuItem.Enabled = false;
                    vcenterToolStripMenuItem.Enabled = false;
                    hcenterToolStripMenuItem.Enabled = false;
                }
            }

            else if (Copy)
            {
                // Copy has the same null guard as cut. With no copypastecontrol nothing is copied
                // and wascut keeps its previous value.
                if (copypastecontrol != null)
                {
                    // The delegate call is the same as in cut. Here wascut is set right after
                    // retflag runs, while cut sets it only after the element has been removed.
                    ControlFactory cf1 = new ControlFactory();
                    sendflagwithid aqflg1 = new sendflagwithid(cf1.retflag);
                    aqflg1(false, this);
                    // A copy clears wascut, so a later paste does not treat the clipboard as
                    // coming from a cut.
                    wascut = false;
                    aqflg1 = null;
                    aqflg1 -= new sendflagwithid(cf1.retflag);
                    // The element stays on its page. Copy neither records it in an undo list nor
                    // removes it, and it does not call PickBox.picbox.Remove.
                    ControlFactory.CopyCtrl2ClipBoard(copypastecontrol);
                    // The zoom at copy time is saved the same way as in cut. A later paste at
                    // another zoom passes both values to resizepaste.
                    controlvalue = Convert.ToInt32(tZoom.Text.Remove(tZoom.Text.LastIndexOf('%')));
                    // Copy also turns off the lock commands on the page, which the cut branch does
                    // not do.
                    copycon.Enabled = false;
                    // The same selection commands as after a cut are turned off here, even though
                    // the copied element is still on the page.
                    Child1.child.Copy.Enabled = false;
                    CopyControl.Enabled = false;
                    deletecon.Enabled = false;
                    Child1.child.Delete.Enabled = false;
                    DeleteControl.Enabled = false;
                    cutcon.Enabled = false;
                    CutControl.Enabled = false;
                    Child1.child.Cut.Enabled = false;
                    Child1.child.BringToFront.Enabled = false;
                    Child1.child.SendToBack.Enabled = false;
                    Child1.child.lck.Enabled = false;
                    Child1.child.unlck.Enabled = false;
                    bringToFrontToolStripMenuItem.Enabled = false;
                    sendToBackToolStripMenuItem.Enabled = false;
                    brngfrnt.Enabled = false;
                    sndback.Enabled = false;
                    lockToolStripMenuItem.Enabled = false;
                    unlockToolStripMenuItem.Enabled = false;
                    lockcon.Enabled = false;
                    unlockcon.Enabled = false;
                    leftalign.Enabled = false;
                    topalgn.Enabled = false;
                    bottomalign.Enabled = false;
                    halign.Enabled = false;
                    valign.Enabled = false;
                    rytalign.Enabled = false;
                    leftToolStripMenuItem.Enabled = false;
                    rightToolStripMenuItem.Enabled = false;
                    topToolStripMenuItem.Enabled = false;
                    bottomToolStripMenuItem.Enabled = false;
                    vcenterToolStripMenuItem.Enabled = false;
                    hcenterToolStripMenuItem.Enabled = false;
                }
            }

            else if (Paste)
            {
                // Paste also depends on copypastecontrol, because three of its values go to
                // GetCtrlFromClipBoard together with the clipboard data.
                if (copypastecontrol != null)
                {
                    // The new UserControl2 comes from the clipboard. _wingfonttext, _wingfontname
                    // and Wordtext are taken from copypastecontrol as it is now, not from the
                    // clipboard contents.
                    UserControl2 ctrl = ControlFactory.GetCtrlFromClipBoard(copypastecontrol._wingfonttext, copypastecontrol._wingfontname, copypastecontrol.Wordtext);

                    // The control is wired to PickBox.picbox once, before the page checks, so this
                    // holds on whichever page it is added to.
                    PickBox.picbox.WireControl(ctrl);
                    // enable is set before the undo record is built, so the record stores true.
                    ctrl.enable = true;

                    // Declared once and assigned in each page block just before resizepaste, from
                    // the zoom shown at that moment.
                    int controlzoom;
                    if (panel1.Controls.Contains(Child1.child))
                    {
                        // MouseClick goes to the page's click handler. The double-click handler is
                        // chosen next from what the control is.
                        ctrl.MouseClick += new MouseEventHandler(Child1.child.click);
                        // The four typed handlers are picked by reference equality with the static
                        // instances UserControl_picbox.picbox, TextLabel.txtlbl, line.linecon and
                        // barcode.bar. The fallback below is picked by Name. A control that is
                        // none of those instances but carries one of the excluded names gets no
                        // double-click handler.
                        if (ctrl == UserControl_picbox.picbox)
                        {
                            ctrl.DoubleClick += new EventHandler(Child1.child.control_click);
                        }
                        if (ctrl == TextLabel.txtlbl)
                        {
                            ctrl.DoubleClick += new EventHandler(Child1.child.text_click);
                        }
                        // line and sign use MouseDoubleClick, whose handler receives the mouse
                        // button and position. The picture, text and barcode cases use the plain
                        // DoubleClick event.
                        if (ctrl == line.linecon)
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child1.child.line_click);
                        }
                        // barcode.bar is wired to the page's img_click handler.
                        if (ctrl == barcode.bar)
                        {
                            ctrl.DoubleClick += new EventHandler(Child1.child.img_click);
                        }
                        // The signature element is matched by Name alone, with no instance check.
                        if (ctrl.Name == "sign")
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child1.child.signature_click);

                        // The fallback for every other element. This name list has to stay in step
                        // with the checks above. A new special case matched by instance whose Name
                        // is not added here would get both its own handler and usercontrol_click.
                        if (ctrl.Name != "UserControl_picbox" && ctrl.Name != "TextLabel" && ctrl.Name != "line" && ctrl.Name != "barcode" && ctrl.Name != "sign")
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child1.child.usercontrol_click);
                        }
                        // Adding the control to the page's Controls makes the page its parent. A
                        // control has one parent, so adding it to a later page in this method
                        // moves it there.
                        Child1.child.Controls.Add(ctrl);
                        // Text is overwritten with a fixed marker string. The undo record stores
                        // Text1, not Text.
                        ctrl.Text = "created by copy&paste";
                        // The copy is shifted 20 pixels right and down from its rebuilt bounds,
                        // with its size unchanged. An element stored at (100, 50) is pasted at
                        // (120, 70), so it does not exactly cover its source.
                        ctrl.SetBounds(ctrl.Bounds.X + 20, ctrl.Bounds.Y + 20, ctrl.Width, ctrl.Height);
                        // Parsed the same way as controlvalue: with "200%" shown, controlzoom is
                        // 200.
                        controlzoom = Convert.ToInt32(tZoom.Text.Remove(tZoom.Text.LastIndexOf('%')));
                        {
                            // resizepaste gets the zoom saved at cut or copy time and the current
                            // zoom. Copying at 100% and pasting at 200% passes 100 and 200; with
                            // no zoom change, the same number is passed twice.
                            resizepaste(controlvalue, controlzoom, ctrl);
                        }
                        // The undo record is taken after resizepaste, so it holds the size shown
                        // at the current zoom, which undo and redo give back.
                        Child1.child.temp.Add1(new Classinputstore(ctrl.BackgroundImage, ctrl.Name, ctrl.BackColor, ctrl.Wordtext, ctrl.Width, ctrl.Height, ctrl.Location, ctrl.Font, ctrl._wingfonttext, ctrl._wingfontname, ctrl.Color, ctrl.Borderwidth, ctrl.Dashstyle, ctrl.color1, ctrl.color2, ctrl.transparency, ctrl.rotate, ctrl.hatchstyle, ctrl.Hatch, ctrl.gradientrotate, ctrl.forcolor1, ctrl.forcolor2, ctrl.backcolor1, ctrl.backcolor2, ctrl.forangle, ctrl.backangle, ctrl.RotationAngle1, ctrl.Text1, ctrl.textfont, ctrl.Bordercolor1, ctrl.Borderwidth1, ctrl.Borderstyle1, 1, ctrl.Forcolorstyle, ctrl.Backcolorstyle, ctrl.Bordercheck, ctrl.Control, ctrl.imgpath, ctrl.image, ctrl.ID, ctrl.Brightness, ctrl.Gamma, ctrl.Contrast, ctrl.Hue, ctrl.gray, ctrl.invert, ctrl.flipvertical, ctrl.fliphorizontal, ctrl.Picturebordercheck, ctrl.baralign, ctrl.barlblloc, ctrl.barsource, ctrl.bardataset, ctrl.barencode, ctrl.barrotate, ctrl.enable, ctrl.startcap, ctrl.endcap, ctrl.linedirection, ctrl.linepoint1, ctrl.linepoint2, ctrl.linecolor, ctrl.bardata, ctrl.barcount, ctrl.shadowcheck, ctrl.shdwangle1, ctrl.shdwangle2, ctrl.shdwcolr, ctrl.TextOrientation, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.arcstartangle, ctrl.arcsweepangle, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.txtshrink, ctrl.dupshdw1, ctrl.dupshdw2, ctrl.barchk, ctrl.pencilshape, ctrl.duptxtfont));
                        ctrl.Show();
                        // tabindx is given the page, not the control, and its result becomes the
                        // new control's TabIndex. TabIndex is set after the undo record, so the
                        // record does not hold it.
                        int tabindex = tabindx(Child1.child);
                        ctrl.TabIndex = tabindex;
                        // BringToFront puts the pasted control at the top of the page's z-order,
                        // so it is drawn over any elements it overlaps, including its source.
                        ctrl.BringToFront();
                        Child1.child.Invalidate();
                    }
                    // Same steps for the second page, with Child2.child2's handlers and the temp1
                    // list.
                    if (panel1.Controls.Contains(Child2.child2))
                    {
                        ctrl.MouseClick += new MouseEventHandler(Child2.child2.click);
                        if (ctrl == UserControl_picbox.picbox)
                        {
                            ctrl.DoubleClick += new EventHandler(Child2.child2.control_click);
                        }
                        if (ctrl == TextLabel.txtlbl)
                        {
                            ctrl.DoubleClick += new EventHandler(Child2.child2.text_click);
                        }
                        if (ctrl == line.linecon)
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child2.child2.line_click);
                        }
                        if (ctrl == barcode.bar)
                        {
                            ctrl.DoubleClick += new EventHandler(Child2.child2.img_click);
                        }
                        if (ctrl.Name == "sign")
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child2.child2.signature_click);

                        if (ctrl.Name != "UserControl_picbox" && ctrl.Name != "TextLabel" && ctrl.Name != "line" && ctrl.Name != "barcode" && ctrl.Name != "sign")
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child2.child2.usercontrol_click);
                        }
                        Child2.child2.Controls.Add(ctrl);
                        ctrl.Text = "created by copy&paste";
                        ctrl.SetBounds(ctrl.Bounds.X + 20, ctrl.Bounds.Y + 20, ctrl.Width, ctrl.Height);
                        controlzoom = Convert.ToInt32(tZoom.Text.Remove(tZoom.Text.LastIndexOf('%')));
                        {
                            resizepaste(controlvalue, controlzoom, ctrl);
                        }
                        // The second page's record goes into temp1, with 1 after Borderstyle1 as
                        // on the first page.
                        Child2.child2.temp1.Add1(new Classinputstore(ctrl.BackgroundImage, ctrl.Name, ctrl.BackColor, ctrl.Wordtext, ctrl.Width, ctrl.Height, ctrl.Location, ctrl.Font, ctrl._wingfonttext, ctrl._wingfontname, ctrl.Color, ctrl.Borderwidth, ctrl.Dashstyle, ctrl.color1, ctrl.color2, ctrl.transparency, ctrl.rotate, ctrl.hatchstyle, ctrl.Hatch, ctrl.gradientrotate, ctrl.forcolor1, ctrl.forcolor2, ctrl.backcolor1, ctrl.backcolor2, ctrl.forangle, ctrl.backangle, ctrl.RotationAngle1, ctrl.Text1, ctrl.textfont, ctrl.Bordercolor1, ctrl.Borderwidth1, ctrl.Borderstyle1, 1, ctrl.Forcolorstyle, ctrl.Backcolorstyle, ctrl.Bordercheck, ctrl.Control, ctrl.imgpath, ctrl.image, ctrl.ID, ctrl.Brightness, ctrl.Gamma, ctrl.Contrast, ctrl.Hue, ctrl.gray, ctrl.invert, ctrl.flipvertical, ctrl.fliphorizontal, ctrl.Picturebordercheck, ctrl.baralign, ctrl.barlblloc, ctrl.barsource, ctrl.bardataset, ctrl.barencode, ctrl.barrotate, ctrl.enable, ctrl.startcap, ctrl.endcap, ctrl.linedirection, ctrl.linepoint1, ctrl.linepoint2, ctrl.linecolor, ctrl.bardata, ctrl.barcount, ctrl.shadowcheck, ctrl.shdwangle1, ctrl.shdwangle2, ctrl.shdwcolr, ctrl.TextOrientation, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.arcstartangle, ctrl.arcsweepangle, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.txtshrink, ctrl.dupshdw1, ctrl.dupshdw2, ctrl.barchk, ctrl.pencilshape, ctrl.duptxtfont));
                        ctrl.Show();
                        int tabindex = tabindx(Child2.child2);
                        ctrl.TabIndex = tabindex;
                        ctrl.BringToFront();
                        Child2.child2.Invalidate();
                    }
                    // Same steps for the third page, with Child3.child3's handlers and the temp2
                    // list.
                    if (panel1.Controls.Contains(Child3.child3))
                    {
                        ctrl.MouseClick += new MouseEventHandler(Child3.child3.click);
                        if (ctrl == UserControl_picbox.picbox)
                        {
                            ctrl.DoubleClick += new EventHandler(Child3.child3.control_click);
                        }
                        if (ctrl == TextLabel.txtlbl)
                        {
                            ctrl.DoubleClick += new EventHandler(Child3.child3.text_click);
                        }
                        if (ctrl == line.linecon)
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child3.child3.line_click);
                        }
                        if (ctrl == barcode.bar)
                        {
                            ctrl.DoubleClick += new EventHandler(Child3.child3.img_click);
                        }
                        if (ctrl.Name == "sign")
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child3.child3.signature_click);

                        if (ctrl.Name != "UserControl_picbox" && ctrl.Name != "TextLabel" && ctrl.Name != "line" && ctrl.Name != "barcode" && ctrl.Name != "sign")
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child3.child3.usercontrol_click);
                        }
                        Child3.child3.Controls.Add(ctrl);
                        ctrl.Text = "created by copy&paste";
                        ctrl.SetBounds(ctrl.Bounds.X + 20, ctrl.Bounds.Y + 20, ctrl.Width, ctrl.Height);
                        controlzoom = Convert.ToInt32(tZoom.Text.Remove(tZoom.Text.LastIndexOf('%')));
                        {
                            resizepaste(controlvalue, controlzoom, ctrl);
                        }
                        // The third page's record goes into temp2.
                        Child3.child3.temp2.Add1(new Classinputstore(ctrl.BackgroundImage, ctrl.Name, ctrl.BackColor, ctrl.Wordtext, ctrl.Width, ctrl.Height, ctrl.Location, ctrl.Font, ctrl._wingfonttext, ctrl._wingfontname, ctrl.Color, ctrl.Borderwidth, ctrl.Dashstyle, ctrl.color1, ctrl.color2, ctrl.transparency, ctrl.rotate, ctrl.hatchstyle, ctrl.Hatch, ctrl.gradientrotate, ctrl.forcolor1, ctrl.forcolor2, ctrl.backcolor1, ctrl.backcolor2, ctrl.forangle, ctrl.backangle, ctrl.RotationAngle1, ctrl.Text1, ctrl.textfont, ctrl.Bordercolor1, ctrl.Borderwidth1, ctrl.Borderstyle1, 1, ctrl.Forcolorstyle, ctrl.Backcolorstyle, ctrl.Bordercheck, ctrl.Control, ctrl.imgpath, ctrl.image, ctrl.ID, ctrl.Brightness, ctrl.Gamma, ctrl.Contrast, ctrl.Hue, ctrl.gray, ctrl.invert, ctrl.flipvertical, ctrl.fliphorizontal, ctrl.Picturebordercheck, ctrl.baralign, ctrl.barlblloc, ctrl.barsource, ctrl.bardataset, ctrl.barencode, ctrl.barrotate, ctrl.enable, ctrl.startcap, ctrl.endcap, ctrl.linedirection, ctrl.linepoint1, ctrl.linepoint2, ctrl.linecolor, ctrl.bardata, ctrl.barcount, ctrl.shadowcheck, ctrl.shdwangle1, ctrl.shdwangle2, ctrl.shdwcolr, ctrl.TextOrientation, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.arcstartangle, ctrl.arcsweepangle, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.txtshrink, ctrl.dupshdw1, ctrl.dupshdw2, ctrl.barchk, ctrl.pencilshape, ctrl.duptxtfont));
                        ctrl.Show();
                        int tabindex = tabindx(Child3.child3);
                        ctrl.TabIndex = tabindex;
                        ctrl.BringToFront();
                        Child3.child3.Invalidate();
                    }
                    // Same steps for the fourth page, with Child4.child4's handlers and the temp3
                    // list.
                    if (panel1.Controls.Contains(Child4.child4))
                    {
                        ctrl.MouseClick += new MouseEventHandler(Child4.child4.click);
                        if (ctrl == UserControl_picbox.picbox)
                        {
                            ctrl.DoubleClick += new EventHandler(Child4.child4.control_click);
                        }
                        if (ctrl == TextLabel.txtlbl)
                        {
                            ctrl.DoubleClick += new EventHandler(Child4.child4.text_click);
                        }
                        if (ctrl == line.linecon)
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child4.child4.line_click);
                        }
                        if (ctrl == barcode.bar)
                        {
                            ctrl.DoubleClick += new EventHandler(Child4.child4.img_click);
                        }
                        if (ctrl.Name == "sign")
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child4.child4.signature_click);

                        if (ctrl.Name != "UserControl_picbox" && ctrl.Name != "TextLabel" && ctrl.Name != "line" && ctrl.Name != "barcode" && ctrl.Name != "sign")
                        {
                            ctrl.MouseDoubleClick += new MouseEventHandler(Child4.child4.usercontrol_click);
                        }
                        Child4.child4.Controls.Add(ctrl);
                        ctrl.Text = "created by copy&paste";
                        ctrl.SetBounds(ctrl.Bounds.X + 20, ctrl.Bounds.Y + 20, ctrl.Width, ctrl.Height);
                        controlzoom = Convert.ToInt32(tZoom.Text.Remove(tZoom.Text.LastIndexOf('%')));
                        {
                            resizepaste(controlvalue, controlzoom, ctrl);
                        }
                        // The fourth page's record goes into temp3.
                        Child4.child4.temp3.Add1(new Classinputstore(ctrl.BackgroundImage, ctrl.Name, ctrl.BackColor, ctrl.Wordtext, ctrl.Width, ctrl.Height, ctrl.Location, ctrl.Font, ctrl._wingfonttext, ctrl._wingfontname, ctrl.Color, ctrl.Borderwidth, ctrl.Dashstyle, ctrl.color1, ctrl.color2, ctrl.transparency, ctrl.rotate, ctrl.hatchstyle, ctrl.Hatch, ctrl.gradientrotate, ctrl.forcolor1, ctrl.forcolor2, ctrl.backcolor1, ctrl.backcolor2, ctrl.forangle, ctrl.backangle, ctrl.RotationAngle1, ctrl.Text1, ctrl.textfont, ctrl.Bordercolor1, ctrl.Borderwidth1, ctrl.Borderstyle1, 1, ctrl.Forcolorstyle, ctrl.Backcolorstyle, ctrl.Bordercheck, ctrl.Control, ctrl.imgpath, ctrl.image, ctrl.ID, ctrl.Brightness, ctrl.Gamma, ctrl.Contrast, ctrl.Hue, ctrl.gray, ctrl.invert, ctrl.flipvertical, ctrl.fliphorizontal, ctrl.Picturebordercheck, ctrl.baralign, ctrl.barlblloc, ctrl.barsource, ctrl.bardataset, ctrl.barencode, ctrl.barrotate, ctrl.enable, ctrl.startcap, ctrl.endcap, ctrl.linedirection, ctrl.linepoint1, ctrl.linepoint2, ctrl.linecolor, ctrl.bardata, ctrl.barcount, ctrl.shadowcheck, ctrl.shdwangle1, ctrl.shdwangle2, ctrl.shdwcolr, ctrl.TextOrientation, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.arcstartangle, ctrl.arcsweepangle, ctrl.toolbordercheck, ctrl.stringalign, ctrl.txtautochk, ctrl.txtshrink, ctrl.dupshdw1, ctrl.dupshdw2, ctrl.barchk, ctrl.pencilshape, ctrl.duptxtfont));
                        ctrl.Show();
                        int tabindex = tabindx(Child4.child4);
                        ctrl.TabIndex = tabindex;
                        ctrl.BringToFront();
                        Child4.child4.Invalidate();
                    }
                    // The undo commands are reached through mainfrm and turned on after the four
                    // page checks, whether or not any of them matched. The cut branch does not
                    // change them.
                    mainfrm.un.Enabled = true;
                    mainfrm.undo.Enabled = true;
                }
            }
        }
    }
}
