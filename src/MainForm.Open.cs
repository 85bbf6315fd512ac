/*
 * Rebuilds a saved design from a binary file onto the editor's four face panels, turning every
 * stored element record back into a live, wired-up control. The file is read as eight serialized
 * graphs in a fixed order: four element lists, one per face, then four face-setting lists. The
 * front face's settings choose how many faces are filled and which face buttons are enabled. Each
 * face's own settings go to that face's retchildrecord1 before its elements are rebuilt, zoomed to
 * fit and restacked. A nested binder accepts only the types listed in designtypes. Any failure
 * while reading or rebuilding removes all faces from panel1 and reports an invalid file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BizDraw.Ruler;
using System.Drawing;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using BarcodeLib;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq.Expressions;
using Application = System.Windows.Forms.Application;
using ListView = System.Windows.Forms.ListView;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.Forms.MessageBox;
using ContentAlignment = System.Drawing.ContentAlignment;
using Color = System.Drawing.Color;
using System.Drawing.Text;
using System.Web;
using System.Resources;
using ZalviLin.Controls;
using PdfSharp.Pdf;

namespace ZalviLin
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Loads the design in filename onto Child1 to Child4, in this order: reset the faces, read
        /// all eight graphs, apply face settings, rebuild each face's controls, fit each face to
        /// the window, then fix the z-order. Errors are handled inside, so the caller never
        /// receives an exception.
        /// </summary>
        public void DeserializeData(string filename)
        {   
            // The outer try wraps the whole load, including the inner catch handler, so an
            // exception raised while reporting a failure is also swallowed here.
            try
            {   
                // dynamicflag is cleared at the very start, before anything is read, so it ends
                // false even when the file is then rejected.
                dynamicflag = false;
                // abc is reset only when all four face buttons are off; otherwise its current
                // value is passed on unchanged to each face's retchildrecord1 below.
                if (toolStripButton64.Enabled == false && toolStripButton65.Enabled == false && toolStripButton66.Enabled == false && toolStripButton67.Enabled == false)
                { 
                    abc = "";
                }
                // Every face is emptied before reading, so controls from the previous design never
                // mix with the new ones, even if this load fails partway.
                Child1.child.Controls.Clear();
                Child2.child2.Controls.Clear();
                Child3.child3.Controls.Clear();
                Child4.child4.Controls.Clear();
                // All four faces are taken off panel1 and only the front face is put back, so
                // panel1 holds exactly one face after this block whatever it held before.
                panel1.Controls.Remove(Child1.child);
                panel1.Controls.Remove(Child2.child2);
                panel1.Controls.Remove(Child3.child3);
                panel1.Controls.Remove(Child4.child4);
                panel1.Visible = true;
                panel1.Controls.Add(Child1.child);
                // These empty instances are overwritten by Deserialize below; they only keep the
                // variables assigned if a later step changes.
                Template t1 = new Template();
                Template t2 = new Template();
                Template t3 = new Template();
                Template t4 = new Template();
                Template1 ele1 = new Template1();
                Template1 ele2 = new Template1();
                Template1 ele3 = new Template1();
                Template1 ele4 = new Template1();
                // Declared outside the inner try so the catch handler can dispose the stream when
                // reading fails.
                FileStream st = null;
                try
                {
                    // A missing or unreadable file throws here and goes straight to the inner
                    // catch, which shows the "Invalid file" message.
                    st = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    BinaryFormatter b = new BinaryFormatter();
                    // With DesignBinder set, any type name in the stream that is not listed in
                    // designtypes makes Deserialize throw SerializationException, and the load
                    // ends in the inner catch.
                    b.Binder = new DesignBinder();
                     // The stream holds consecutive graphs, and Deserialize reads exactly one per
                     // call, so these eight reads must keep the order in which the file was
                     // written: element lists for faces 1 to 4, then settings for faces 1 to 4. A
                     // graph of the wrong type fails the cast and ends the load.
                     t1 = (Template)b.Deserialize(st);
                     t2 = (Template)b.Deserialize(st);
                     t3 = (Template)b.Deserialize(st);
                     t4 = (Template)b.Deserialize(st);
                     // Each Template1 holds input records for one face; the code reads frmval,
                     // grid settings and zoom sizes from them.
                     ele1 = (Template1)b.Deserialize(st);
                     ele2 = (Template1)b.Deserialize(st);
                     ele3 = (Template1)b.Deserialize(st);
                     ele4 = (Template1)b.Deserialize(st);
                    // Each record in the front face's list repeats these steps, so if there are
                    // several, the grid values and button states of the last one remain.
                    foreach (input i in ele1)
                    {
                        // The grid is the one the front face saved.
                        gridview = i.gridview;
                        gridtype = i.gridtype;
                        // The face buttons of the card's fold, as the wizard turns them on, also where
                        // the front has no elements to turn them on below.
                        toolStripButton64.Enabled = true;
                        // Worked example: frmval 2 enables buttons 64 and 65 and leaves 66 and 67
                        // off; frmval 4 enables all four; frmval 1 enables only 64.
                        toolStripButton65.Enabled = i.frmval != 1;
                        toolStripButton66.Enabled = toolStripButton67.Enabled = i.frmval == 4;
                        // Only the values 1, 2 and 4 have branches; any other frmval hands no
                        // settings to any face, though button 65 is still enabled above.
                        if (i.frmval == 1)
                        {
                            sendchildrecord sendrecord;
                            sendrecord = Child1.child.retchildrecord1;
                            // The whole front list is passed together with true and the current
                            // abc; the same three-argument shape is used for every face below.
                            sendrecord(ele1, true, abc);
                            sendrecord = null;
                            sendrecord -= Child1.child.retchildrecord1;
                            // Faces 2 to 4 are emptied again here because a one-face design must
                            // leave them with no controls.
                            Child2.child2.Controls.Clear();
                            Child3.child3.Controls.Clear();
                            Child4.child4.Controls.Clear();
                            // Each unused face's fill is set to plain white solid so that no
                            // background settings carry over from the design opened before.
                            Child2.child2.clr = Color.White;
                            Child2.child2.clrg = Color.White;
                            Child2.child2.ctype = "Solid Color";
                            Child3.child3.clr = Color.White;
                            Child3.child3.clrg = Color.White;
                            Child3.child3.ctype = "Solid Color";
                            Child4.child4.clr = Color.White;
                            Child4.child4.clrg = Color.White;
                            Child4.child4.ctype = "Solid Color";
                        }
                        // Two faces: the front and second faces get their own settings lists, and
                        // faces 3 and 4 are emptied and reset to white solid.
                        if (i.frmval == 2)
                        {
                            sendchildrecord sendrecord;
                            sendrecord = Child1.child.retchildrecord1;
                            sendrecord(ele1, true, abc);
                            sendchildrecord sendrecord2;
                            sendrecord2 = Child2.child2.retchildrecord1;
                            sendrecord2(ele2, true, abc);
                            sendrecord = null;
                            sendrecord2 = null;
                            sendrecord -= Child1.child.retchildrecord1;
                            sendrecord2 -= Child2.child2.retchildrecord1;
                            // Same reset as in the one-face branch, applied only to faces 3 and 4.
                            Child3.child3.Controls.Clear();
                            Child4.child4.Controls.Clear();
                            Child3.child3.clr = Color.White;
                            Child3.child3.clrg = Color.White;
                            Child3.child3.ctype = "Solid Color";
                            Child4.child4.clr = Color.White;
                            Child4.child4.clrg = Color.White;
                            Child4.child4.ctype = "Solid Color";
                        }
                        // Four faces: each face receives its matching settings list, and no face
                        // is reset.
                        if (i.frmval == 4)
                        {
                            sendchildrecord sendrecord;
                            sendrecord = Child1.child.retchildrecord1;
                            sendrecord(ele1, true, abc);
                            sendchildrecord sendrecord2;
                            sendrecord2 = Child2.child2.retchildrecord1;
                            sendrecord2(ele2, true, abc);
                            sendchildrecord sendrecord3;
                            sendrecord3 = Child3.child3.retchildrecord1;
                            sendrecord3(ele3, true, abc);
                            sendchildrecord sendrecord4;
                            sendrecord4 = Child4.child4.retchildrecord1;
                            sendrecord4(ele4, true, abc);
                            sendrecord = null;
                            sendrecord2 = null;
                            sendrecord3 = null;
                            sendrecord4 = null;
                            sendrecord -= Child1.child.retchildrecord1;
                            sendrecord2 -= Child2.child2.retchildrecord1;
                            sendrecord3 -= Child3.child3.retchildrecord1;
                            sendrecord4 -= Child4.child4.retchildrecord1;
                        }
                    }
                    // All eight graphs are already in memory, so the file is closed before the
                    // controls are built and stays unlocked while they load.
                    st.Close();
                    st.Dispose();
                    // The export size of the opened card, as the new-card wizard sets it.
                    inchwd = Convert.ToInt32(Child1.child.wd * 3.77);
                    inchht = Convert.ToInt32(Child1.child.ht * 3.77);
                    // Rebuilds the front face's elements in file order; an empty list adds nothing
                    // but leaves the buttons set above.
                    foreach (Classinputstore ab in t1)
                    {
                        // Here frmval can only turn face buttons on, never off, so these checks
                        // agree with or add to the states the settings loop already set.
                        int a = ab.frmval;
                        if (a == 1)
                        {
                            toolStripButton64.Enabled = true;
                        }
                        if (a == 2)
                        {
                            toolStripButton64.Enabled = true;
                            toolStripButton65.Enabled = true;
                        }
                        if (a == 4)
                        {
                            toolStripButton64.Enabled = true;
                            toolStripButton65.Enabled = true;
                            toolStripButton66.Enabled = true;
                            toolStripButton67.Enabled = true;
                        }
                        // The factory receives the saved Name together with the font and word-art
                        // text. The name checks below read the name the returned control carries
                        // at this point, because the saved Name is only copied onto it further
                        // down.
                        var uc3 = ControlFactory.CreateControltemp(ab.Name, ab.fonttext, ab.fonttype, ab.WordText);
                        // A reference comparison: this branch runs only when the factory returned
                        // the same object held in UserControl_picbox.picbox.
                        if (uc3 == UserControl_picbox.picbox)
                        {
                            // These are substring tests, not extension tests, and they run in
                            // sequence. A path containing both ".png" and ".gif" therefore
                            // searches for gif files, because the last matching test wins.
                            if (ab.Imagepath.Contains(".dld"))
                            {
                                // Searches the application folder and all its subfolders for every
                                // file of that extension; this can be slow on a deep folder tree.
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.dld", SearchOption.AllDirectories);
                            }
                            if (ab.Imagepath.Contains(".png"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.png", SearchOption.AllDirectories);
                            }
                            if (ab.Imagepath.Contains(".gif"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.gif", SearchOption.AllDirectories);
                            }
                            // filePaths is a field. If Imagepath contains none of the three
                            // extensions, the list left by an earlier picture, or an earlier open,
                            // is scanned instead.
                            if (filePaths != null)
                            {
                                foreach (string file in filePaths)
                                {
                                    // Only file names are compared, with case-sensitive ==, and
                                    // the last match wins. Example: a saved path "old\logo.png"
                                    // and a file "img\logo.png" under the application folder point
                                    // imgpath at the copy under the application folder.
                                    FileInfo f1 = new System.IO.FileInfo(file);
                                    FileInfo f2 = new System.IO.FileInfo(ab.Imagepath);
                                    string name1 = f1.Name;
                                    string name2 = f2.Name;
                                    if (name1 == name2)
                                    {
                                        uc3.imgpath = file;
                                    }
                                }
                            }
                            // The stored rendered image is shown at once, whether or not the
                            // source file was found.
                            uc3.BackgroundImage = ab.ControlImage;
                            // If no file with the same name was found, the saved path is kept as
                            // it was.
                            if (uc3.imgpath == null) {
                                uc3.imgpath = ab.Imagepath;
                            }
                            // The image is copied only when the record has one, so a null in the
                            // file never clears what the factory set.
                            if (ab.Image != null)
                            {
                                uc3.image = ab.Image;
                            }
                        }
                        // Barcodes and signatures always take all three saved values, even when
                        // the saved image is null.
                        if (uc3.Name == "barcode" || uc3.Name == "sign")
                        {
                            uc3.BackgroundImage = ab.ControlImage;
                            // img and image receive the same saved image object.
                            uc3.img = uc3.image = ab.Image;
                            uc3.imgpath = ab.Imagepath;
                        }
                        // For the listed shape names, a saved image is restored only when one
                        // exists; shapes without a stored image keep what the factory gave them.
                        if (uc3.Name == "UserControlrec" && ab.Image != null || uc3.Name == "UserControl1" && ab.Image != null || uc3.Name == "Arc" && ab.Image != null || uc3.Name == "UserControl_traingle" &&
                        ab.Image != null || uc3.Name == "RoundedRec" && ab.Image != null || uc3.Name == "Wingdingsfont" && ab.Image != null || uc3.Name == "UserControl_star" && ab.Image != null ||
                        uc3.Name == "wordart" && ab.Image != null || uc3.Name == "Pieshape" && ab.Image != null || uc3.Name == "Diamond" && ab.Image != null || uc3.Name == "CustomPolygon" && ab.Image != null)
                        {
                            uc3.BackgroundImage = ab.ControlImage;
                            uc3.img = ab.Image;
                            uc3.imgpath = ab.Imagepath;
                        }
                        // Sets the display name from the factory's control name. A name not in
                        // this chain leaves controlname as the factory set it.
                        if (uc3.Name == "UserControlrec")
                        {
                            uc3.controlname = "Rectangle";
                        }
                        else if (uc3.Name == "UserControl1")
                        {
                            uc3.controlname = "Ellipse";
                        }
                        else if (uc3.Name == "Arc")
                        {
                            uc3.controlname = "Arc";
                        }
                        else if (uc3.Name == "UserControl_traingle")
                        {
                            uc3.controlname = "Traingle";
                        }
                        else if (uc3.Name == "RoundedRec")
                        {
                            uc3.controlname = "RoundedRectangle";
                        }
                        else if (uc3.Name == "Wingdingsfont")
                        {
                            uc3.controlname = "Style";
                        }
                        else if (uc3.Name == "UserControl_star")
                        {
                            uc3.controlname = "Star";
                        }
                        else if (uc3.Name == "wordart")
                        {
                            uc3.controlname = "WordArt";
                        }
                        else if (uc3.Name == "Pieshape")
                        {
                            uc3.controlname = "Pie";
                        }
                        else if (uc3.Name == "Diamond")
                        {
                            uc3.controlname = "Diamond";
                        }
                        else if (uc3.Name == "CustomPolygon")
                        {
                            uc3.controlname = "CustomPolygon";
                        }
                        else if (uc3.Name == "balloon1rotate")
                        {
                            uc3.controlname = "Right Callout";
                        }
                        else if (uc3.Name == "ballon2rotate")
                        {
                            uc3.controlname = "Left Callout";
                        }
                        else if (uc3.Name == "UserControl_picbox")
                        {
                            uc3.controlname = "Picture";
                        }
                        else if (uc3.Name == "barcode")
                        {
                            uc3.controlname = "Barcode";
                        }
                        else if (uc3.Name == "sign")
                        {
                            uc3.controlname = "Signature";
                        }
                        else if (uc3.Name == "line")
                        {
                            uc3.controlname = "Line";
                        }
                        else if (uc3.Name == "TextLabel")
                        {
                           uc3.controlname = "Text";
                        }
                        // From here on the control carries the saved Name, so the handler choices
                        // below test that name.
                        uc3.Name = ab.Name;
                        // toolbordercheck, stringalign and txtautochk are assigned again further
                        // down from other record fields; those later values are the ones that
                        // remain.
                        uc3.toolbordercheck = ab.toolbordrchk;
                        uc3.stringalign = ab.stringalign;
                        uc3.txtautochk = ab.wrap;
                        uc3.txtshrink = ab.shrink;
                        // These are overwritten below with the shadow angles, so the saved
                        // dupshdwangle values do not remain.
                        uc3.dupshdw1 = ab.dupshdwangle1;
                        uc3.dupshdw2 = ab.dupshdwangle2;
                        uc3.barchk = ab.barcodechk;
                        uc3.pencilshape = ab.pencilshapes;
                        uc3.duptxtfont = ab.duptxtfont;
                        // Size and position are the raw saved values; ZoomInOutfittowindow later
                        // rescales the face after every control has been added.
                        uc3.Width = ab.Width;
                        uc3.Height = ab.Height;
                        uc3.ID = ab.Id;
                        uc3.Location = ab.Loc;
                        uc3._wordtext = ab.WordText;
                        uc3.Color = ab.Color;
                        uc3.color1 = ab.tbcolor1;
                        uc3.color2 = ab.tbcolor2;
                        uc3.Borderwidth = ab.borwidth;
                        uc3.Dashstyle = ab.borstyle;
                        uc3.Hatch = ab.hatch;
                        uc3.hatchstyle = ab.hatchstyle;
                        uc3.rotate = ab.trotateangle;
                        uc3.transparency = ab.transparency;
                        uc3.gradientrotate = ab.grayangle;
                        // Control takes the saved status here but is forced to false before the
                        // control is added, whatever the file held.
                        uc3.Control = ab.controlstatus;
                        uc3.backangle = ab.bangle;
                        uc3.backcolor1 = ab.bcolor1;
                        uc3.backcolor2 = ab.bcolor2;
                        uc3.Bordercheck = ab.bordercheck;
                        uc3.Bordercolor1 = ab.bordercolor;
                        // Together the two tests copy borderwidth as it is, including 0.
                        if (ab.borderwidth == 0)
                        { uc3.Borderwidth1 = 0; }
                        if (ab.borderwidth != 0)
                        { uc3.Borderwidth1 = ab.borderwidth; }
                        uc3.Borderstyle1 = ab.borderstyle;
                        uc3.forangle = ab.fangle;
                        uc3.forcolor1 = ab.fcolor1;
                        uc3.forcolor2 = ab.fcolor2;
                        uc3.textfont = ab.font;
                        // Text that was saved without a duplicate font uses its main font as the
                        // duplicate.
                        if (ab.duptxtfont != null)
                        { uc3.duptxtfont = ab.duptxtfont; }
                        else
                        { uc3.duptxtfont = ab.font; }
                        uc3.Text1 = ab.text;
                        uc3.RotationAngle1 = ab.rotateangle;
                        uc3.Forcolorstyle = ab.Forstyle;
                        uc3.Backcolorstyle = ab.Backstyle;
                        // Overwrites the earlier toolbordrchk value with ctrlbordrchk.
                        uc3.toolbordercheck = ab.ctrlbordrchk;
                        uc3.Wingfonttext = ab.fonttext;
                        uc3.Wingfontname = ab.fonttype;
                        uc3.Brightness = ab.bright;
                        uc3.Gamma = ab.gamma;
                        uc3.Contrast = ab.contrast;
                        uc3.Hue = ab.hue;
                        uc3.gray = ab.gray;
                        uc3.invert = ab.invert;
                        uc3.fliphorizontal = ab.fliphorizontal;
                        uc3.flipvertical = ab.flipvertical;
                        uc3.Picturebordercheck = ab.picturecheck;
                        uc3.baralign = ab.baralign;
                        uc3.barlblloc = ab.barlblloc;
                        uc3.barsource = ab.barsource;
                        uc3.bardataset = ab.bardataset;
                        uc3.barencode = ab.barencode;
                        uc3.barrotate = ab.barrotate;
                        uc3.bardata = ab.bartable;
                        // Records with no rotation type get "Rotate"; any non-null saved value,
                        // including an empty string, is used as it stands.
                        if (ab.textrotatetype == null)
                        {
                            uc3.textOrientation = "Rotate";
                        }
                        if (ab.textrotatetype != null)
                        {
                            uc3.textOrientation = ab.textrotatetype;
                        }
                        uc3.shadowcheck = ab.shdwcheck;
                        uc3.shdwangle1 = ab.shdwangle1;
                        uc3.shdwangle2 = ab.shdwangle2;
                        // The duplicate shadow angles always end equal to the shadow angles just
                        // loaded.
                        uc3.dupshdw1 = uc3.shdwangle1;
                        uc3.dupshdw2 = uc3.shdwangle2;
                        uc3.shdwcolr = ab.shdwclr;
                        uc3.linecolor = ab.linecolor;
                        uc3.startcap = ab.startcap;
                        uc3.endcap = ab.endcap;
                        uc3.linedirection = ab.linedir;
                        uc3.linepoint1 = ab.linepoint1;
                        uc3.linepoint2 = ab.linepoint2;
                        // The third assignment of toolbordercheck, again from ctrlbordrchk.
                        uc3.toolbordercheck = ab.ctrlbordrchk;
                        uc3.stringalign = ab.textalign;
                        uc3.txtautochk = ab.textautochk;
                        uc3.arcstartangle = ab.arcstartangle;
                        uc3.arcsweepangle = ab.arcsweepangle;
                        // Every loaded control starts with Control false, whatever controlstatus
                        // was saved.
                        uc3.Control = false;
                        uc3.enable = ab.Enable;
                        // The control is added to the front face before it is wired and shown.
                        Child1.child.Controls.Add(uc3);
                        // Every loaded control is passed to the shared PickBox.picbox instance, as
                        // on the other three faces.
                        PickBox.picbox.WireControl(uc3);
                        // Single clicks on any control go to the front face's click handler.
                        uc3.MouseClick += new MouseEventHandler(Child1.child.click);
                        // Pictures, text labels, lines and barcodes are matched by identity with
                        // their class's static instance, and signatures by name. Pictures, text
                        // and barcodes use DoubleClick; lines and signatures use MouseDoubleClick.
                        if (uc3 == UserControl_picbox.picbox) { uc3.DoubleClick += new EventHandler(Child1.child.control_click); }
                        if (uc3 == TextLabel.txtlbl) { uc3.DoubleClick += new EventHandler(Child1.child.text_click); }
                        if (uc3 == line.linecon) { uc3.MouseDoubleClick += new MouseEventHandler(Child1.child.line_click); }
                        if (uc3 == barcode.bar) { uc3.DoubleClick += new EventHandler(Child1.child.img_click); }
                        if (uc3.Name == "sign") { uc3.MouseDoubleClick += new MouseEventHandler(Child1.child.signature_click); }
                        // Every other saved name, including the shapes, gets the generic
                        // usercontrol_click double-click handler.
                        if (uc3.Name != "UserControl_picbox" && uc3.Name != "TextLabel" && uc3.Name != "line" && uc3.Name != "barcode" && uc3.Name != "sign")
                        { uc3.MouseDoubleClick += new MouseEventHandler(Child1.child.usercontrol_click); }

                        // Show is called after all properties and handlers are in place.
                        uc3.Show();
                    }
                    // Runs after the whole front list is added, once per front settings record, so
                    // every rebuilt control is already on the face when it is rescaled.
                    foreach (input ac in ele1)
                    {
                        Child1.child.ZoomInOutfittowindow(ac.currentsize, ac.fitwindwsize); //all controls load with fit to window size.
                    }
                    // Rebuilds the second face's elements the same way as the front face, but
                    // without the face-button logic and with a conditional border colour.
                    foreach (Classinputstore ad in t2)
                    {
                        // The factory's name decides the image and display-name branches below, as
                        // on the front face.
                        var uc3 = ControlFactory.CreateControltemp(ad.Name, ad.fonttext, ad.fonttype, ad.WordText);
                        if (uc3 == UserControl_picbox.picbox)
                        {
                            if (ad.Imagepath.Contains(".dld"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.dld", SearchOption.AllDirectories);
                            }
                            if (ad.Imagepath.Contains(".png"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.png", SearchOption.AllDirectories);
                            }
                            if (ad.Imagepath.Contains(".gif"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.gif", SearchOption.AllDirectories);
                            }
                            if (filePaths != null)
                            {
                                foreach (string file in filePaths)
                                {
                                    FileInfo f1 = new System.IO.FileInfo(file);
                                    FileInfo f2 = new System.IO.FileInfo(ad.Imagepath);
                                    string name1 = f1.Name;
                                    string name2 = f2.Name;
                                    if (name1 == name2)
                                    {
                                        uc3.imgpath = file;
                                    }
                                }
                            }
                            uc3.BackgroundImage = ad.ControlImage;
                            if (uc3.imgpath == null) {
                                uc3.imgpath = ad.Imagepath;
                            }
                            if (ad.Image != null)
                            {
                                uc3.image = ad.Image;
                            }
                        }
                        if (uc3.Name == "barcode" || uc3.Name == "sign")
                        {
                            uc3.BackgroundImage = ad.ControlImage;
                            uc3.img = uc3.image = ad.Image;
                            uc3.imgpath = ad.Imagepath;
                        }
                        if (uc3.Name == "UserControlrec" && ad.Image != null || uc3.Name == "UserControl1" && ad.Image != null || uc3.Name == "Arc" && ad.Image != null || uc3.Name == "UserControl_traingle" && ad.Image != null ||
                        uc3.Name == "RoundedRec" && ad.Image != null || uc3.Name == "Wingdingsfont" && ad.Image != null || uc3.Name == "UserControl_star" && ad.Image != null || uc3.Name == "wordart" && ad.Image != null ||
                        uc3.Name == "Pieshape" && ad.Image != null || uc3.Name == "Diamond" && ad.Image != null || uc3.Name == "CustomPolygon" && ad.Image != null)
                        {
                            uc3.BackgroundImage = ad.ControlImage;
                            uc3.img = ad.Image;
                            uc3.imgpath = ad.Imagepath;
                        }
                        if (uc3.Name == "UserControlrec")
                        {
                            uc3.controlname = "Rectangle";
                        }
                        else if (uc3.Name == "UserControl1")
                        {
                            uc3.controlname = "Ellipse";
                        }
                        else if (uc3.Name == "Arc")
                        {
                            uc3.controlname = "Arc";
                        }
                        else if (uc3.Name == "UserControl_traingle")
                        {
                            uc3.controlname = "Traingle";
                        }
                        else if (uc3.Name == "RoundedRec")
                        {
                            uc3.controlname = "RoundedRectangle";
                        }
                        else if (uc3.Name == "Wingdingsfont")
                        {
                            uc3.controlname = "Style";
                        }
                        else if (uc3.Name == "UserControl_star")
                        {
                            uc3.controlname = "Star";
                        }
                        else if (uc3.Name == "wordart")
                        {
                            uc3.controlname = "WordArt";
                        }
                        else if (uc3.Name == "Pieshape")
                        {
                            uc3.controlname = "Pie";
                        }
                        else if (uc3.Name == "Diamond")
                        {
                            uc3.controlname = "Diamond";
                        }
                        else if (uc3.Name == "CustomPolygon")
                        {
                            uc3.controlname = "CustomPolygon";
                        }
                        else if (uc3.Name == "balloon1rotate")
                        {
                            uc3.controlname = "Right Callout";
                        }
                        else if (uc3.Name == "ballon2rotate")
                        {
                            uc3.controlname = "Left Callout";
                        }
                        else if (uc3.Name == "UserControl_picbox")
                        {
                            uc3.controlname = "Picture";
                        }
                        else if (uc3.Name == "barcode")
                        {
                            uc3.controlname = "Barcode";
                        }
                        else if (uc3.Name == "sign")
                        {
                            uc3.controlname = "Signature";
                        }
                        else if (uc3.Name == "line")
                        {
                            uc3.controlname = "Line";
                        }
                        else if (uc3.Name == "TextLabel")
                        {
                            uc3.controlname = "Text";
                        }
                        // The saved Name replaces the factory's name, so the handler tests below
                        // use the saved value.
                        uc3.Name = ad.Name;
                        uc3.toolbordercheck = ad.toolbordrchk;
                        uc3.stringalign = ad.stringalign;
                        uc3.txtautochk = ad.wrap;
                        uc3.txtshrink = ad.shrink;
                        uc3.dupshdw1 = ad.dupshdwangle1;
                        uc3.dupshdw2 = ad.dupshdwangle2;
                        uc3.barchk = ad.barcodechk;
                        uc3.pencilshape = ad.pencilshapes;
                        uc3.duptxtfont = ad.duptxtfont;
                        uc3.ID = ad.Id;
                        uc3.toolbordercheck = ad.ctrlbordrchk;
                        uc3.Width = ad.Width;
                        uc3.Height = ad.Height;
                        uc3.Location = ad.Loc;
                        uc3._wordtext = ad.WordText;
                        uc3.Color = ad.Color;
                        uc3.color1 = ad.tbcolor1;
                        uc3.color2 = ad.tbcolor2;
                        uc3.Borderwidth = ad.borwidth;
                        uc3.Dashstyle = ad.borstyle;
                        uc3.Hatch = ad.hatch;
                        uc3.hatchstyle = ad.hatchstyle;
                        uc3.rotate = ad.trotateangle;
                        uc3.transparency = ad.transparency;
                        uc3.gradientrotate = ad.grayangle;
                        uc3.Control = ad.controlstatus;
                        uc3.backangle = ad.bangle;
                        uc3.backcolor1 = ad.bcolor1;
                        uc3.backcolor2 = ad.bcolor2;
                        uc3.Bordercheck = ad.bordercheck;
                        uc3.bardata = ad.bartable;
                        uc3.enable = ad.Enable;
                        // Unlike the front face, this face takes the saved border colour only when
                        // the border is on; otherwise it stores Black.
                        if(uc3.Bordercheck==true)
                        {
                            uc3.Bordercolor1 = ad.bordercolor;
                        }
                        else
                        {
                            uc3.Bordercolor1 = Color.Black;
                        }
                        if (ad.borderwidth == 0)
                        { uc3.Borderwidth1 = 0; }
                        if (ad.borderwidth != 0)
                        { uc3.Borderwidth1 = ad.borderwidth; }
                        uc3.Borderstyle1 = ad.borderstyle;
                        uc3.forangle = ad.fangle;
                        uc3.forcolor1 = ad.fcolor1;
                        uc3.forcolor2 = ad.fcolor2;
                        uc3.textfont = ad.font;
                        if (ad.duptxtfont != null)
                        { uc3.duptxtfont = ad.duptxtfont; }
                        else
                        { uc3.duptxtfont = ad.font; }
                        uc3.Text1 = ad.text;
                        uc3.RotationAngle1 = ad.rotateangle;
                        uc3.Forcolorstyle = ad.Forstyle;
                        uc3.Backcolorstyle = ad.Backstyle;
                        uc3.Wingfonttext = ad.fonttext;
                        uc3.Wingfontname = ad.fonttype;
                        uc3.Brightness = ad.bright;
                        uc3.Gamma = ad.gamma;
                        uc3.Contrast = ad.contrast;
                        uc3.Hue = ad.hue;
                        uc3.gray = ad.gray;
                        uc3.invert = ad.invert;
                        uc3.fliphorizontal = ad.fliphorizontal;
                        uc3.flipvertical = ad.flipvertical;
                        uc3.Picturebordercheck = ad.picturecheck;
                        uc3.baralign = ad.baralign;
                        uc3.barlblloc = ad.barlblloc;
                        uc3.barsource = ad.barsource;
                        uc3.bardataset = ad.bardataset;
                        uc3.barencode = ad.barencode;
                        uc3.barrotate = ad.barrotate;
                        if (ad.textrotatetype == null)
                        {
                            uc3.textOrientation = "Rotate";
                        }
                        if (ad.textrotatetype != null)
                        {
                            uc3.textOrientation = ad.textrotatetype;
                        }
                        uc3.shadowcheck = ad.shdwcheck;
                        uc3.shdwangle1 = ad.shdwangle1;
                        uc3.shdwangle2 = ad.shdwangle2;
                        uc3.dupshdw1 = uc3.shdwangle1;
                        uc3.dupshdw2 = uc3.shdwangle2;
                        uc3.shdwcolr = ad.shdwclr;
                        uc3.linecolor = ad.linecolor;
                        uc3.startcap = ad.startcap;
                        uc3.endcap = ad.endcap;
                        uc3.linedirection = ad.linedir;
                        uc3.linepoint1 = ad.linepoint1;
                        uc3.linepoint2 = ad.linepoint2;
                        uc3.toolbordercheck = ad.ctrlbordrchk;
                        uc3.stringalign = ad.textalign;
                        uc3.txtautochk = ad.textautochk;
                        uc3.arcstartangle = ad.arcstartangle;
                        uc3.arcsweepangle = ad.arcsweepangle;
                        // Forced false as on the front face, overriding the controlstatus set
                        // above.
                        uc3.Control = false;
                        // The rebuilt control joins the second face, which stays off panel1 for
                        // now.
                        Child2.child2.Controls.Add(uc3);
                        PickBox.picbox.WireControl(uc3);
                        uc3.MouseClick += new MouseEventHandler(Child2.child2.click);
                        if (uc3 == UserControl_picbox.picbox) { uc3.DoubleClick += new EventHandler(Child2.child2.control_click); }
                        if (uc3 == TextLabel.txtlbl) { uc3.DoubleClick += new EventHandler(Child2.child2.text_click); }
                        if (uc3 == line.linecon) { uc3.MouseDoubleClick += new MouseEventHandler(Child2.child2.line_click); }
                        if (uc3 == barcode.bar) { uc3.DoubleClick += new EventHandler(Child2.child2.img_click); }
                        if (uc3.Name == "sign") { uc3.MouseDoubleClick += new MouseEventHandler(Child2.child2.signature_click); }
                        if (uc3.Name != "UserControl_picbox" && uc3.Name != "TextLabel" && uc3.Name != "line" && uc3.Name != "barcode" && uc3.Name != "sign")
                        { uc3.MouseDoubleClick += new MouseEventHandler(Child2.child2.usercontrol_click); }

                        uc3.Show();
                    }

                    // Fits the second face only after all of its controls exist, using the sizes
                    // saved in its own settings list.
                    foreach (input ac in ele2)
                    {
                        Child2.child2.ZoomInOutfittowindow(ac.currentsize, ac.fitwindwsize); //all controls load with fit to window size.
                    }
                    // Third face: the same rebuild as the second face, targeting Child3.child3 and
                    // its handlers.
                    foreach (Classinputstore ae in t3)
                    {
                        // Picture, barcode, shape and display-name decisions again rely on the
                        // name the factory returned.
                        var uc3 = ControlFactory.CreateControltemp(ae.Name, ae.fonttext, ae.fonttype, ae.WordText);
                        if (uc3 == UserControl_picbox.picbox)
                        {
                            if (ae.Imagepath.Contains(".dld"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.dld", SearchOption.AllDirectories);
                            }
                            if (ae.Imagepath.Contains(".png"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.png", SearchOption.AllDirectories);
                            }
                            if (ae.Imagepath.Contains(".gif"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.gif", SearchOption.AllDirectories);
                            }
                            if (filePaths != null)
                            {
                                foreach (string file in filePaths)
                                {
                                    FileInfo f1 = new System.IO.FileInfo(file);
                                    FileInfo f2 = new System.IO.FileInfo(ae.Imagepath);
                                    string name1 = f1.Name;
                                    string name2 = f2.Name;
                                    if (name1 == name2)
                                    {
                                        uc3.imgpath = file;
                                    }
                                }
                            }
                            uc3.BackgroundImage = ae.ControlImage;
                            if (uc3.imgpath == null) {
                                uc3.imgpath = ae.Imagepath;
                            }
                            if (ae.Image != null)
                            {
                                uc3.image = ae.Image;
                            }
                        }
                        if (uc3.Name == "barcode" || uc3.Name == "sign")
                        {
                            uc3.BackgroundImage = ae.ControlImage;
                            uc3.img = uc3.image = ae.Image;
                            uc3.imgpath = ae.Imagepath;
                        }
                        if (uc3.Name == "UserControlrec" && ae.Image != null || uc3.Name == "UserControl1" && ae.Image != null || uc3.Name == "Arc" && ae.Image != null || uc3.Name == "UserControl_traingle" && ae.Image != null ||
                        uc3.Name == "RoundedRec" && ae.Image != null || uc3.Name == "Wingdingsfont" && ae.Image != null || uc3.Name == "UserControl_star" && ae.Image != null || uc3.Name == "wordart" && ae.Image != null ||
                        uc3.Name == "Pieshape" && ae.Image != null || uc3.Name == "Diamond" && ae.Image != null || uc3.Name == "CustomPolygon" && ae.Image != null)
                        {
                            uc3.BackgroundImage = ae.ControlImage;
                            uc3.img = ae.Image;
                            uc3.imgpath = ae.Imagepath;
                        }
                        if (uc3.Name == "UserControlrec")
                        {
                            uc3.controlname = "Rectangle";
                        }
                        else if (uc3.Name == "UserControl1")
                        {
                            uc3.controlname = "Ellipse";
                        }
                        else if (uc3.Name == "Arc")
                        {
                            uc3.controlname = "Arc";
                        }
                        else if (uc3.Name == "UserControl_traingle")
                        {
                            uc3.controlname = "Traingle";
                        }
                        else if (uc3.Name == "RoundedRec")
                        {
                            uc3.controlname = "RoundedRectangle";
                        }
                        else if (uc3.Name == "Wingdingsfont")
                        {
                            uc3.controlname = "Style";
                        }
                        else if (uc3.Name == "UserControl_star")
                        {
                            uc3.controlname = "Star";
                        }
                        else if (uc3.Name == "wordart")
                        {
                            uc3.controlname = "WordArt";
                        }
                        else if (uc3.Name == "Pieshape")
                        {
                            uc3.controlname = "Pie";
                        }
                        else if (uc3.Name == "Diamond")
                        {
                            uc3.controlname = "Diamond";
                        }
                        else if (uc3.Name == "CustomPolygon")
                        {
                            uc3.controlname = "CustomPolygon";
                        }
                        else if (uc3.Name == "balloon1rotate")
                        {
                            uc3.controlname = "Right Callout";
                        }
                        else if (uc3.Name == "ballon2rotate")
                        {
                            uc3.controlname = "Left Callout";
                        }
                        else if (uc3.Name == "UserControl_picbox")
                        {
                            uc3.controlname = "Picture";
                        }
                        else if (uc3.Name == "barcode")
                        {
                            uc3.controlname = "Barcode";
                        }
                        else if (uc3.Name == "sign")
                        {
                            uc3.controlname = "Signature";
                        }
                        else if (uc3.Name == "line")
                        {
                            uc3.controlname = "Line";
                        }
                        else if (uc3.Name == "TextLabel")
                        {
                            uc3.controlname = "Text";
                        }
                        uc3.Name = ae.Name;
                        uc3.toolbordercheck = ae.toolbordrchk;
                        uc3.stringalign = ae.stringalign;
                        uc3.txtautochk = ae.wrap;
                        uc3.txtshrink = ae.shrink;
                        uc3.dupshdw1 = ae.dupshdwangle1;
                        uc3.dupshdw2 = ae.dupshdwangle2;
                        uc3.barchk = ae.barcodechk;
                        uc3.pencilshape = ae.pencilshapes;
                        uc3.duptxtfont = ae.duptxtfont;
                        uc3.ID = ae.Id;
                        uc3.toolbordercheck = ae.ctrlbordrchk;
                        uc3.Width = ae.Width;
                        uc3.Height = ae.Height;
                        uc3.Location = ae.Loc;
                        uc3._wordtext = ae.WordText;
                        uc3.Color = ae.Color;
                        uc3.color1 = ae.tbcolor1;
                        uc3.color2 = ae.tbcolor2;
                        uc3.Borderwidth = ae.borwidth;
                        uc3.Dashstyle = ae.borstyle;
                        uc3.Hatch = ae.hatch;
                        uc3.hatchstyle = ae.hatchstyle;
                        uc3.rotate = ae.trotateangle;
                        uc3.transparency = ae.transparency;
                        uc3.gradientrotate = ae.grayangle;
                        uc3.Control = ae.controlstatus;
                        uc3.backangle = ae.bangle;
                        uc3.backcolor1 = ae.bcolor1;
                        uc3.backcolor2 = ae.bcolor2;
                        uc3.Bordercheck = ae.bordercheck;
                        uc3.bardata = ae.bartable;
                        uc3.enable = ae.Enable;
                        // Border colour follows Bordercheck: the saved colour when on, Black when
                        // off.
                        if (uc3.Bordercheck == true)
                        {
                            uc3.Bordercolor1 = ae.bordercolor;
                        }
                        else
                        {
                            uc3.Bordercolor1 = Color.Black;
                        }
                        if (ae.borderwidth == 0)
                        { uc3.Borderwidth1 = 0; }
                        if (ae.borderwidth != 0)
                        { uc3.Borderwidth1 = ae.borderwidth; }
                        uc3.Borderstyle1 = ae.borderstyle;
                        uc3.forangle = ae.fangle;
                        uc3.forcolor1 = ae.fcolor1;
                        uc3.forcolor2 = ae.fcolor2;
                        uc3.textfont = ae.font;
                        if (ae.duptxtfont != null)
                        { uc3.duptxtfont = ae.duptxtfont; }
                        else
                        { uc3.duptxtfont = ae.font; }
                        uc3.Text1 = ae.text;
                        uc3.RotationAngle1 = ae.rotateangle;
                        uc3.Forcolorstyle = ae.Forstyle;
                        uc3.Backcolorstyle = ae.Backstyle;
                        uc3.Wingfonttext = ae.fonttext;
                        uc3.Wingfontname = ae.fonttype;
                        uc3.Brightness = ae.bright;
                        uc3.Gamma = ae.gamma;
                        uc3.Contrast = ae.contrast;
                        uc3.Hue = ae.hue;
                        uc3.gray = ae.gray;
                        uc3.invert = ae.invert;
                        uc3.fliphorizontal = ae.fliphorizontal;
                        uc3.flipvertical = ae.flipvertical;
                        uc3.Picturebordercheck = ae.picturecheck;
                        uc3.baralign = ae.baralign;
                        uc3.barlblloc = ae.barlblloc;
                        uc3.barsource = ae.barsource;
                        uc3.bardataset = ae.bardataset;
                        uc3.barencode = ae.barencode;
                        uc3.barrotate = ae.barrotate;
                        if (ae.textrotatetype == null)
                        {
                            uc3.textOrientation = "Rotate";
                        }
                        if (ae.textrotatetype != null)
                        {
                            uc3.textOrientation = ae.textrotatetype;
                        }
                        uc3.shadowcheck = ae.shdwcheck;
                        uc3.shdwangle1 = ae.shdwangle1;
                        uc3.shdwangle2 = ae.shdwangle2;
                        uc3.dupshdw1 = uc3.shdwangle1;
                        uc3.dupshdw2 = uc3.shdwangle2;
                        uc3.shdwcolr = ae.shdwclr;
                        uc3.linecolor = ae.linecolor;
                        uc3.startcap = ae.startcap;
                        uc3.endcap = ae.endcap;
                        uc3.linedirection = ae.linedir;
                        uc3.linepoint1 = ae.linepoint1;
                        uc3.linepoint2 = ae.linepoint2;
                        uc3.toolbordercheck = ae.ctrlbordrchk;
                        uc3.stringalign = ae.textalign;
                        uc3.txtautochk = ae.textautochk;
                        uc3.arcstartangle = ae.arcstartangle;
                        uc3.arcsweepangle = ae.arcsweepangle;
                        uc3.Control = false;
                        // Handlers below belong to Child3.child3, so events from these controls
                        // reach the third face.
                        Child3.child3.Controls.Add(uc3);
                        PickBox.picbox.WireControl(uc3);
                        uc3.MouseClick += new MouseEventHandler(Child3.child3.click);
                        if (uc3 == UserControl_picbox.picbox) { uc3.DoubleClick += new EventHandler(Child3.child3.control_click); }
                        if (uc3 == TextLabel.txtlbl) { uc3.DoubleClick += new EventHandler(Child3.child3.text_click); }
                        if (uc3 == line.linecon) { uc3.MouseDoubleClick += new MouseEventHandler(Child3.child3.line_click); }
                        if (uc3 == barcode.bar) { uc3.DoubleClick += new EventHandler(Child3.child3.img_click); }
                        if (uc3.Name == "sign") { uc3.MouseDoubleClick += new MouseEventHandler(Child3.child3.signature_click); }
                        if (uc3.Name != "UserControl_picbox" && uc3.Name != "TextLabel" && uc3.Name != "line" && uc3.Name != "barcode" && uc3.Name != "sign")
                        { uc3.MouseDoubleClick += new MouseEventHandler(Child3.child3.usercontrol_click); }

                        uc3.Show();
                    }

                    // Rescales the third face using the zoom sizes saved for that face.
                    foreach (input ac in ele3)
                    {
                        Child3.child3.ZoomInOutfittowindow(ac.currentsize, ac.fitwindwsize); //all controls load with fit to window size.
                    }
                    // Fourth face: the same rebuild, with enable set near the end and a different
                    // barcode test.
                    foreach (Classinputstore ag in t4)
                    {
                        var uc3 = ControlFactory.CreateControltemp(ag.Name, ag.fonttext, ag.fonttype, ag.WordText);
                        if (uc3 == UserControl_picbox.picbox)
                        {
                            if (ag.Imagepath.Contains(".dld"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.dld", SearchOption.AllDirectories);
                            }
                            if (ag.Imagepath.Contains(".png"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.png", SearchOption.AllDirectories);
                            }
                            if (ag.Imagepath.Contains(".gif"))
                            {
                                filePaths = Directory.GetFiles(Application.StartupPath, "*.gif", SearchOption.AllDirectories);
                            }
                            if (filePaths != null)
                            {
                                foreach (string file in filePaths)
                                {
                                    FileInfo f1 = new System.IO.FileInfo(file);
                                    FileInfo f2 = new System.IO.FileInfo(ag.Imagepath);
                                    string name1 = f1.Name;
                                    string name2 = f2.Name;
                                    if (name1 == name2)
                                    {
                                        uc3.imgpath = file;
                                    }
                                }
                            }
                            uc3.BackgroundImage = ag.ControlImage;
                            if (uc3.imgpath == null) {
                                uc3.imgpath = ag.Imagepath;
                            }
                            if (ag.Image != null)
                            {
                                uc3.image = ag.Image;
                            }
                        }
                        // Here a barcode is recognised by identity with barcode.bar instead of by
                        // name; signatures are still recognised by name.
                        if (uc3 == barcode.bar || uc3.Name == "sign")
                        {
                            uc3.BackgroundImage = ag.ControlImage;
                            uc3.img = uc3.image = ag.Image;
                            uc3.imgpath = ag.Imagepath;
                        }
                        if (uc3.Name == "UserControlrec" && ag.Image != null || uc3.Name == "UserControl1" && ag.Image != null || uc3.Name == "Arc" && ag.Image != null || uc3.Name == "UserControl_traingle" && ag.Image != null ||
                        uc3.Name == "RoundedRec" && ag.Image != null || uc3.Name == "Wingdingsfont" && ag.Image != null || uc3.Name == "UserControl_star" && ag.Image != null || uc3.Name == "wordart" && ag.Image != null ||
                        uc3.Name == "Pieshape" && ag.Image != null || uc3.Name == "Diamond" && ag.Image != null || uc3.Name == "CustomPolygon" && ag.Image != null)
                        {
                            uc3.BackgroundImage = ag.ControlImage;
                            uc3.img = ag.Image;
                            uc3.imgpath = ag.Imagepath;
                        }
                        if (uc3.Name == "UserControlrec")
                        {
                            uc3.controlname = "Rectangle";
                        }
                        else if (uc3.Name == "UserControl1")
                        {
                            uc3.controlname = "Ellipse";
                        }
                        else if (uc3.Name == "Arc")
                        {
                            uc3.controlname = "Arc";
                        }
                        else if (uc3.Name == "UserControl_traingle")
                        {
                            uc3.controlname = "Traingle";
                        }
                        else if (uc3.Name == "RoundedRec")
                        {
                            uc3.controlname = "RoundedRectangle";
                        }
                        else if (uc3.Name == "Wingdingsfont")
                        {
                            uc3.controlname = "Style";
                        }
                        else if (uc3.Name == "UserControl_star")
                        {
                            uc3.controlname = "Star";
                        }
                        else if (uc3.Name == "wordart")
                        {
                            uc3.controlname = "WordArt";
                        }
                        else if (uc3.Name == "Pieshape")
                        {
                            uc3.controlname = "Pie";
                        }
                        else if (uc3.Name == "Diamond")
                        {
                            uc3.controlname = "Diamond";
                        }
                        else if (uc3.Name == "CustomPolygon")
                        {
                            uc3.controlname = "CustomPolygon";
                        }
                        else if (uc3.Name == "balloon1rotate")
                        {
                            uc3.controlname = "Right Callout";
                        }
                        else if (uc3.Name == "ballon2rotate")
                        {
                            uc3.controlname = "Left Callout";
                        }
                        else if (uc3.Name == "UserControl_picbox")
                        {
                            uc3.controlname = "Picture";
                        }
                        else if (uc3.Name == "barcode")
                        {
                            uc3.controlname = "Barcode";
                        }
                        else if (uc3.Name == "sign")
                        {
                            uc3.controlname = "Signature";
                        }
                        else if (uc3.Name == "line")
                        {
                            uc3.controlname = "Line";
                        }
                        else if (uc3.Name == "TextLabel")
                        {
                            uc3.controlname = "Text";
                        }
                        uc3.Name = ag.Name;
                        uc3.toolbordercheck = ag.toolbordrchk;
                        uc3.stringalign = ag.stringalign;
                        uc3.txtautochk = ag.wrap;
                        uc3.txtshrink = ag.shrink;
                        uc3.dupshdw1 = ag.dupshdwangle1;
                        uc3.dupshdw2 = ag.dupshdwangle2;
                        uc3.barchk = ag.barcodechk;
                        uc3.pencilshape = ag.pencilshapes;
                        uc3.duptxtfont = ag.duptxtfont;
                        uc3.ID = ag.Id;
                        uc3.toolbordercheck = ag.ctrlbordrchk;
                        uc3.Width = ag.Width;
                        uc3.Height = ag.Height;
                        uc3.Location = ag.Loc;
                        uc3._wordtext = ag.WordText;
                        uc3.Color = ag.Color;
                        uc3.color1 = ag.tbcolor1;
                        uc3.color2 = ag.tbcolor2;
                        uc3.Borderwidth = ag.borwidth;
                        uc3.Dashstyle = ag.borstyle;
                        uc3.Hatch = ag.hatch;
                        uc3.hatchstyle = ag.hatchstyle;
                        uc3.rotate = ag.trotateangle;
                        uc3.transparency = ag.transparency;
                        uc3.gradientrotate = ag.grayangle;
                        uc3.Control = ag.controlstatus;
                        uc3.backangle = ag.bangle;
                        uc3.backcolor1 = ag.bcolor1;
                        uc3.backcolor2 = ag.bcolor2;
                        uc3.Bordercheck = ag.bordercheck;
                        uc3.bardata = ag.bartable;
                        // Saved border colour only when the border is on, Black otherwise, as on
                        // faces 2 and 3.
                        if (uc3.Bordercheck == true)
                        {
                            uc3.Bordercolor1 = ag.bordercolor;
                        }
                        else
                        {
                            uc3.Bordercolor1 = Color.Black;
                        }
                        if (ag.borderwidth == 0)
                        { uc3.Borderwidth1 = 0; }
                        if (ag.borderwidth != 0)
                        { uc3.Borderwidth1 = ag.borderwidth; }
                        uc3.Borderstyle1 = ag.borderstyle;
                        uc3.forangle = ag.fangle;
                        uc3.forcolor1 = ag.fcolor1;
                        uc3.forcolor2 = ag.fcolor2;
                        uc3.textfont = ag.font;
                        if (ag.duptxtfont != null)
                        { uc3.duptxtfont = ag.duptxtfont; }
                        else
                        { uc3.duptxtfont = ag.font; }
                        uc3.Text1 = ag.text;
                        uc3.RotationAngle1 = ag.rotateangle;
                        uc3.Forcolorstyle = ag.Forstyle;
                        uc3.Backcolorstyle = ag.Backstyle;
                        uc3.Wingfonttext = ag.fonttext;
                        uc3.Wingfontname = ag.fonttype;
                        uc3.Brightness = ag.bright;
                        uc3.Gamma = ag.gamma;
                        uc3.Contrast = ag.contrast;
                        uc3.Hue = ag.hue;
                        uc3.gray = ag.gray;
                        uc3.invert = ag.invert;
                        uc3.fliphorizontal = ag.fliphorizontal;
                        uc3.flipvertical = ag.flipvertical;
                        uc3.Picturebordercheck = ag.picturecheck;
                        uc3.baralign = ag.baralign;
                        uc3.barlblloc = ag.barlblloc;
                        uc3.barsource = ag.barsource;
                        uc3.bardataset = ag.bardataset;
                        uc3.barencode = ag.barencode;
                        uc3.barrotate = ag.barrotate;
                        if (ag.textrotatetype == null)
                        {
                            uc3.textOrientation = "Rotate";
                        }
                        if (ag.textrotatetype != null)
                        {
                            uc3.textOrientation = ag.textrotatetype;
                        }
                        uc3.shadowcheck = ag.shdwcheck;
                        uc3.shdwangle1 = ag.shdwangle1;
                        uc3.shdwangle2 = ag.shdwangle2;
                        uc3.dupshdw1 = uc3.shdwangle1;
                        uc3.dupshdw2 = uc3.shdwangle2;
                        uc3.shdwcolr = ag.shdwclr;
                        uc3.linecolor = ag.linecolor;
                        uc3.startcap = ag.startcap;
                        uc3.endcap = ag.endcap;
                        uc3.linedirection = ag.linedir;
                        uc3.linepoint1 = ag.linepoint1;
                        uc3.linepoint2 = ag.linepoint2;
                        uc3.toolbordercheck = ag.ctrlbordrchk;
                        uc3.stringalign = ag.textalign;
                        uc3.txtautochk = ag.textautochk;
                        uc3.arcstartangle = ag.arcstartangle;
                        uc3.arcsweepangle = ag.arcsweepangle;
                        // enable is set last on this face, just before Control is forced to false.
                        uc3.enable = ag.Enable;
                        uc3.Control = false;
                        // Controls join the fourth face, and the handlers wired below belong to
                        // Child4.child4.
                        Child4.child4.Controls.Add(uc3);
                        PickBox.picbox.WireControl(uc3);
                        uc3.MouseClick += new MouseEventHandler(Child4.child4.click);
                        if (uc3 == UserControl_picbox.picbox) { uc3.DoubleClick += new EventHandler(Child4.child4.control_click); }
                        if (uc3 == TextLabel.txtlbl) { uc3.DoubleClick += new EventHandler(Child4.child4.text_click); }
                        if (uc3 == line.linecon) { uc3.MouseDoubleClick += new MouseEventHandler(Child4.child4.line_click); }
                        if (uc3 == barcode.bar) { uc3.DoubleClick += new EventHandler(Child4.child4.img_click); }
                        if (uc3.Name == "sign") { uc3.MouseDoubleClick += new MouseEventHandler(Child4.child4.signature_click); }
                        if (uc3.Name != "UserControl_picbox" && uc3.Name != "TextLabel" && uc3.Name != "line" && uc3.Name != "barcode" && uc3.Name != "sign")
                        { uc3.MouseDoubleClick += new MouseEventHandler(Child4.child4.usercontrol_click); }

                        uc3.Show();
                    }
                    // The fourth face is rescaled once per record in its settings list.
                    foreach (input ac in ele4)
                    {
                        Child4.child4.ZoomInOutfittowindow(ac.currentsize, ac.fitwindwsize); //all controls load with fit to window size.
                    }
                    // Dirty is cleared only after all four faces are built, so a failure earlier
                    // leaves it unchanged.
                    Dirty = false;
                    // The cast to Controls.UserControl2 runs for every child, so a child of
                    // another type throws and ends the load in the catch below. Every control not
                    // named "UserControl" is raised, which leaves any control with that name
                    // behind the rest.
                    foreach (Controls.UserControl2 con in Child1.child.Controls)
                    {
                        if (con.Name != "UserControl")
                        {
                            con.BringToFront();
                        }
                    }
                    // Same restacking for the second face.
                    foreach (Controls.UserControl2 con in Child2.child2.Controls)
                    {
                        if (con.Name != "UserControl")
                        {
                            con.BringToFront();
                        }
                    }
                    // Same restacking for the third face.
                    foreach (Controls.UserControl2 con in Child3.child3.Controls)
                    {
                        if (con.Name != "UserControl")
                        {
                            con.BringToFront();
                        }
                    }
                    // Same restacking for the fourth face.
                    foreach (Controls.UserControl2 con in Child4.child4.Controls)
                    {
                        if (con.Name != "UserControl")
                        {
                            con.BringToFront();
                        }
                    }
                }
                catch (Exception)
                {
                    // st is null when opening the file failed. If the failure came after it was
                    // already closed, disposing it again is allowed for a FileStream.
                    if (st != null)
                    {
                        st.Dispose();
                    }
                    // All faces are taken off panel1 so that no half-built design stays visible;
                    // their partly added controls remain inside the face objects until the next
                    // load clears them.
                    panel1.Controls.Remove(Child1.child);
                    panel1.Controls.Remove(Child2.child2);
                    panel1.Controls.Remove(Child3.child3);
                    panel1.Controls.Remove(Child4.child4);
                    // The rest of the form is disabled through _enable and enableControls, and
                    // dirty is cleared so that the failed load is not treated as unsaved work.
                    _enable = false;
                    mainfrm.enableControls();
                    dirty = false;
                    // Every failure in the inner block, from a missing file to a bad cast or a
                    // refused type, is reported with this same message.
                    MessageBox.Show(this, "Invalid file", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Runs after the user dismisses the message box, because MessageBox.Show
                    // blocks until then.
                    disablecontrol();
                }
            }
            catch (Exception )
            {
            }
        }

        // A design file holds only its records and the framework types in their fields (a barcode's
        // data set table writes a Version); a file that names any other type is refused.
        static readonly Type[] designtypes = { typeof(Template), typeof(Template1), typeof(Classinputstore), typeof(input),
            typeof(System.Collections.ArrayList), typeof(Bitmap), typeof(Font), typeof(FontStyle), typeof(GraphicsUnit), typeof(Color),
            typeof(Point), typeof(Size), typeof(DashStyle), typeof(HatchStyle), typeof(LineCap), typeof(DataTable), typeof(Version) };

        /// <summary>
        /// Limits what BinaryFormatter may create while reading a design file: every type name in
        /// the stream is resolved only against designtypes.
        /// </summary>
        class DesignBinder : SerializationBinder
        {
            /// <summary>
            /// Called by the formatter for each type named in the stream; it either returns a
            /// listed type or stops the whole read.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the simple assembly name is kept, so version, culture and key parts of the
                // stored name do not affect the match. A malformed name fails here, and the read
                // fails with it.
                string assembly = new System.Reflection.AssemblyName(assemblyName).Name;
                // A type is accepted only when both its full name and its assembly's simple name
                // match a designtypes entry. Example: a Color stored under the System.Drawing
                // assembly matches typeof(Color); the same type name under any other assembly does
                // not.
                Type type = designtypes.FirstOrDefault(t => t.FullName == typeName && t.Assembly.GetName().Name == assembly);
                if (type == null)
                {
                    // The exception propagates out of Deserialize into the inner catch of
                    // DeserializeData, which shows "Invalid file".
                    throw new SerializationException("Not a design type: " + typeName);
                }
                // The returned type is the listed one from this process.
                return type;
            }
        }
    }
}
