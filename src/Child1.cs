/*
 * Builds an invitation layout on this control from a set of text fields, turning each field that
 * is present into its own TextLabel. Each label is sized by measuring its text with one Graphics
 * object taken from this control, and placed at a fixed offset from the top. The message label's
 * measured width decides how many lines it spans, and that count pushes every detail label below
 * it further down. Each label is then passed to resizecontrol and PickBox, recorded through
 * temp.Add1 as a Classinputstore snapshot, hooked to the shared text_click and click handlers, and
 * added to this control's Controls. Each added label also marks the main form dirty, enables its
 * undo controls and sets dynamicflag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;



namespace ZalviLin
{
    public partial class Child1 : UserControl
    {
        /// <summary>
        /// Each string argument except combotext and datasetfile is the text of one label. An empty
        /// string skips that label, except conname and contactno, which are skipped only when they
        /// equal "RSVP to" and "at". Labels are built in a fixed order: name, message, birth date,
        /// time, address, location, host, conname, contactno and reply date. Whenever any label is
        /// created, the shared id field ends up holding the ID of the last one. combotext and
        /// datasetfile reach only the name label; every later label gets "Manual" as its bar
        /// source.
        /// </summary>
        public void retinvitationdata(string toname, string msg, string birthdate, string location, string hostname, String conname, string contactno, string time, string rplydate, string address, string combotext, string datasetfile)
        {
            // A single Graphics object serves every MeasureString call in the method and is
            // disposed only at the very end, so each measuring block must stay above that Dispose
            // call.
            Graphics g = this.CreateGraphics();
            // fsize is the point size used for all three fonts of every label; the starting 12
            // survives only when none of the branches below matches.
            int fsize = 12;
            // The branches are tested in order and the first match wins: wd 150 with ht 150 gives
            // 6, 300 with 300 gives 16, 300 with 150 gives 10, and 150 with 300 gives 16.
            if (wd <= 200 && ht <= 200)
            {
                fsize = 6;
            }
            else if (wd > 200 && ht > 200)
            {
                fsize = 16;
            }
            else if (wd >= 200 && ht < 200)
            {
                fsize = 10;
            }
            else if (ht >= 200 && wd < 200)
            {
                fsize = 16;
            }
            // The message label is msglines lines tall; the details below it are moved down by that
            // many lines.
            int msglines = 1;
            // The name label sits at a fixed top of 60 in the column width1 / 5, so its position
            // never depends on the message. It is the only label whose ID is also copied into
            // nameid.
            if (toname != "")
            {
                ZalviLin.Controls.TextLabel rect1 = new ZalviLin.Controls.TextLabel();
                // The label's ID is its GetHashCode value, and the same number goes into the
                // shared id field. Later blocks overwrite id, but only this block writes nameid,
                // so nameid keeps this label's number after the method returns.
                id = rect1.GetHashCode();
                rect1.ID = id;
                nameid = id;
                rect1.text = toname;

                // Three separate Font objects of the same Arial size are created, one each for
                // tfont, txtfont and duptxtfont, rather than one instance being shared among them.
                rect1.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect1.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect1.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                // Both foreground colors are black and both background colors transparent. These
                // match the "Solid Color" and "Set Transparent" style strings assigned just below,
                // and the border is switched off.
                rect1.fcolor1 = Color.Black;
                rect1.fcolor2 = Color.Black;
                rect1.bcolor1 = Color.Transparent;
                rect1.bcolor2 = Color.Transparent;

                rect1._forclrstyle = "Solid Color";
                rect1._backclrstyle = "Set Transparent";
                rect1._bordercheck = false;
                rect1.Control = false;
                // Only this label takes its bar source and data set from the arguments; the
                // message and every detail label are given "Manual" instead.
                rect1._barsource = combotext;
                rect1._bardataset = datasetfile;
                // Width and height are taken from two measurements of the same string in the same
                // font, so both describe the same single-line layout of toname.
                float labelWidth = g.MeasureString(toname, rect1.tfont).Width;
                float labelHeight = g.MeasureString(toname, rect1.tfont).Height;

                // When combotext is exactly "DataSet", the label is given dataTable1 from
                // dataset.datasetfrm and that table's row count. This assignment sits before the
                // snapshot below, so it is already on the label when the record is built.
                if (combotext == "DataSet")
                {
                    rect1._bardata = dataset.datasetfrm.dataTable1;
                    rect1._barcount = rect1._bardata.Rows.Count;
                }
                // Width is the measured text width, and height adds 10 to the measured height: a
                // 100 by 18 measurement gives a 100 by 28 label.
                rect1.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                // The x position uses integer division, so a width1 of 503 gives 100. The message
                // and most detail labels sit 20 to the right of this column.
                rect1.Location = new Point(width1 / 5, 60);

                // resizecontrol runs after Size and Location are set and before the snapshot, so
                // the record carries whatever size and position it leaves on the label.
                resizecontrol(rect1, current, ft);
                PickBox.picbox.WireControl(rect1);
                // The value 1 passed in the record sits between the border values and the color
                // style values.
                // The undo snapshot is taken here, before the label is added to the card, so it
                // must follow every property assignment above. The record's argument order has to
                // match the Classinputstore constructor.
                temp.Add1(new Classinputstore(rect1.BackgroundImage, rect1.Name, rect1.BackColor, rect1.Wordtext, rect1.Width, rect1.Height,
                    rect1.Location, rect1.Font, rect1._wingfonttext, rect1._wingfontname, rect1.Color, rect1.Borderwidth, rect1.Dashstyle, rect1.color1, rect1.color2,
                    rect1.transparency, rect1.rotate, rect1.hatchstyle, rect1.Hatch, rect1.gradientrotate, rect1.forcolor1, rect1.forcolor2, rect1.backcolor1, rect1.backcolor2,
                    rect1.forangle, rect1.backangle, rect1.RotationAngle1, rect1.Text1, rect1.textfont, rect1.Bordercolor1,
                    rect1.Borderwidth1, rect1.Borderstyle1, 1, rect1.Forcolorstyle, rect1.Backcolorstyle, rect1.Bordercheck, rect1.Control, rect1.imgpath, rect1.image, rect1.ID,
                        rect1.Brightness, rect1.Gamma, rect1.Contrast, rect1.Hue, rect1.gray, rect1.invert, rect1.flipvertical, rect1.fliphorizontal, rect1.Picturebordercheck,
                        rect1.baralign, rect1.barlblloc, rect1.barsource, rect1.bardataset, rect1.barencode, rect1.barrotate, rect1.enable, rect1.startcap, rect1.endcap,
                        rect1.linedirection, rect1.linepoint1, rect1.linepoint2, rect1.linecolor, rect1.bardata, rect1.barcount, rect1.shadowcheck, rect1.shdwangle1, rect1.shdwangle2,
                        rect1.shdwcolr, rect1.TextOrientation, rect1.toolbordercheck, rect1.stringalign, rect1.txtautochk, rect1.arcstartangle, rect1.arcsweepangle,
                        rect1.toolbordercheck, rect1.stringalign, rect1.txtautochk, rect1.txtshrink, rect1.dupshdw1, rect1.dupshdw2, rect1.barchk, rect1.pencilshape, rect1.duptxtfont));
                // Every label this method creates shares these two handlers, so a change to
                // text_click or click affects every field of the invitation.
                rect1.DoubleClick += new System.EventHandler(text_click);
                rect1.MouseClick += new MouseEventHandler(click);
                // The dirty flag and the two undo controls are set once for each label, after that
                // label's record has been added to temp.
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                // Add has to come before the next line, because Parent stays null until the label
                // is among this control's children and Invalidate would then throw. BringToFront
                // then raises the label above the children added before it.
                this.Controls.Add(rect1);
                rect1.Parent.Invalidate();
                rect1.BringToFront();
                MainForm.mainfrm.dynamicflag = true;

            }
            // The message label starts at y 80, 20 to the right of the name column, and is the
            // only label whose height grows with the length of its text.
            if (msg != "")
            {
                ZalviLin.Controls.TextLabel rect2 = new ZalviLin.Controls.TextLabel();
                // The shared id is overwritten with this label's hash code, while nameid is left
                // alone and keeps the name label's value.
                id = rect2.GetHashCode();
                rect2.ID = id;
                rect2.text = msg;
                rect2.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect2.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect2.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect2.fcolor1 = Color.Black;
                rect2.fcolor2 = Color.Black;
                rect2.bcolor1 = Color.Transparent;
                rect2.bcolor2 = Color.Transparent;

                rect2._forclrstyle = "Solid Color";
                rect2._backclrstyle = "Set Transparent";
                rect2._bordercheck = false;
                rect2.Control = false;

                // This width is the whole message laid out on one line. The branches below compare
                // it against steps of 380 to choose how many line heights the label gets.
                float labelWidth = g.MeasureString(msg, rect2.tfont).Width;
                float labelHeight = g.MeasureString(msg, rect2.tfont).Height;

                rect2.Location = new Point(width1 / 5 + 20, 80);

                // Between 380 and 760 wide the label gets twice the measured height. A 500-wide
                // message lands here and becomes 502 wide with two line heights.
                if (labelWidth > 380 && labelWidth < 380 + 380)
                {
                    rect2.Size = new Size(Convert.ToInt32(labelWidth + 2), Convert.ToInt32(labelHeight * 2));
                }
                else if (labelWidth < 380)
                {
                    // A message narrower than 380 is handled like the other labels: one measured
                    // height plus 10. The msglines calculation below gives 1 for it.
                    rect2.Size = new Size(Convert.ToInt32(labelWidth + 2), Convert.ToInt32(labelHeight + 10));
                }

                else if (labelWidth > 380 + 380 && labelWidth < 380 + 380 + 380)
                {
                    // From 760 to 1140 wide the label gets three line heights; a 1000-wide message
                    // lands here.
                    rect2.Size = new Size(Convert.ToInt32(labelWidth + 2), Convert.ToInt32(labelHeight * 3));
                }
                else if (labelWidth > 380 + 380 + 380 && labelWidth < 380 + 380 + 380 + 380)
                {
                    // From 1140 to 1520 wide the label gets four line heights.
                    rect2.Size = new Size(Convert.ToInt32(labelWidth + 2), Convert.ToInt32(labelHeight * 4));
                }
                else if (labelWidth > 380 + 380 + 380 + 380)
                {
                    // Past 1520 the height is capped at five lines. For a 2000-wide message the
                    // label is 2002 wide and five line heights tall, because the width is never
                    // narrowed to 380.
                    rect2.Size = new Size(Convert.ToInt32(labelWidth + 2), Convert.ToInt32(labelHeight * 5));
                }
                // msglines follows the same 380 steps, rounded up and capped at 5: a width of 500
                // gives 2, 1000 gives 3, and 2000 gives 6, which is capped to 5. When msg is empty
                // this block is skipped and msglines stays 1.
                msglines = Math.Min(5, Convert.ToInt32(Math.Ceiling(labelWidth / 380)));
                resizecontrol(rect2, current, ft);
                PickBox.picbox.WireControl(rect2);
                // Here the bar source is set after resizecontrol and WireControl, unlike the name
                // label, but still before the snapshot that reads barsource.
                rect2._barsource = "Manual";
                // The record is taken after the size branches, so the Width and Height it stores
                // are the multi-line values chosen above.
                temp.Add1(new Classinputstore(rect2.BackgroundImage, rect2.Name, rect2.BackColor, rect2.Wordtext, rect2.Width, rect2.Height, rect2.Location, rect2.Font, rect2._wingfonttext, rect2._wingfontname, rect2.Color, rect2.Borderwidth, rect2.Dashstyle, rect2.color1, rect2.color2, rect2.transparency, rect2.rotate, rect2.hatchstyle, rect2.Hatch, rect2.gradientrotate, rect2.forcolor1, rect2.forcolor2,
                    rect2.backcolor1, rect2.backcolor2, rect2.forangle, rect2.backangle, rect2.RotationAngle1, rect2.Text1,
                    rect2.textfont, rect2.Bordercolor1, rect2.Borderwidth1, rect2.Borderstyle1, 1, rect2.Forcolorstyle, rect2.Backcolorstyle, rect2.Bordercheck, rect2.Control, rect2.imgpath, rect2.image, rect2.ID,
                     rect2.Brightness, rect2.Gamma, rect2.Contrast, rect2.Hue, rect2.gray, rect2.invert, rect2.flipvertical, rect2.fliphorizontal, rect2.Picturebordercheck,
                        rect2.baralign, rect2.barlblloc, rect2.barsource, rect2.bardataset, rect2.barencode, rect2.barrotate, rect2.enable, rect2.startcap, rect2.endcap,
                        rect2.linedirection, rect2.linepoint1, rect2.linepoint2, rect2.linecolor, rect2.bardata, rect2.barcount, rect2.shadowcheck, rect2.shdwangle1, rect2.shdwangle2,
                        rect2.shdwcolr, rect2.TextOrientation, rect2.toolbordercheck, rect2.stringalign, rect2.txtautochk, rect2.arcstartangle, rect2.arcsweepangle,
                        rect2.toolbordercheck, rect2.stringalign, rect2.txtautochk, rect2.txtshrink, rect2.dupshdw1, rect2.dupshdw2, rect2.barchk, rect2.pencilshape, rect2.duptxtfont));
                // These are the same handlers as on the name label.
                rect2.DoubleClick += new System.EventHandler(text_click);
                rect2.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                // As with the name label, Add precedes the Parent.Invalidate call, which needs the
                // label attached to this control.
                this.Controls.Add(rect2);
                rect2.Parent.Invalidate();
                rect2.BringToFront();
                MainForm.mainfrm.dynamicflag = true;

            }
            // The birth date sits at msgHeight + 100, which is 20 below the message's base of 80
            // plus the message's full height.
            if (birthdate != "")
            {
                ZalviLin.Controls.TextLabel rect3 = new ZalviLin.Controls.TextLabel();
                id = rect3.GetHashCode();
                rect3.ID = id;
                rect3.text = birthdate;

                rect3.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect3.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect3.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect3.fcolor1 = Color.Black;
                rect3.fcolor2 = Color.Black;
                rect3.bcolor1 = Color.Transparent;
                rect3.bcolor2 = Color.Transparent;

                rect3._forclrstyle = "Solid Color";
                rect3._backclrstyle = "Set Transparent";
                rect3._bordercheck = false;
                rect3.Control = false;
                // Every label below the message is pushed down by the message label's height, its
                // measured line height times msglines, so a taller message moves all later details
                // down together.
                float msgHeight = g.MeasureString(msg, rect3.tfont).Height * msglines;
                float labelWidth = g.MeasureString(birthdate, rect3.tfont).Width;
                float labelHeight = g.MeasureString(birthdate, rect3.tfont).Height;
                // msg is measured with this label's font, which has the same fsize as the
                // message's own font, so msgHeight matches the message's line height. With a
                // measured line height of 20 and msglines 2, msgHeight is 40 and this label lands
                // at y 140, in the message's column width1 / 5 + 20.
                rect3.Location = new Point(width1 / 5 + 20, Convert.ToInt32(msgHeight) + 80 + 20);
                // The size is the measured width by measured height plus 10, the same rule used
                // for the name label.
                rect3.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                rect3._barsource = "Manual";
                resizecontrol(rect3, current, ft);
                PickBox.picbox.WireControl(rect3);
                // Snapshots are added in creation order in every block, so temp receives the
                // labels in the same order this method builds them.
                temp.Add1(new Classinputstore(rect3.BackgroundImage, rect3.Name, rect3.BackColor, rect3.Wordtext, rect3.Width, rect3.Height, rect3.Location, rect3.Font, rect3._wingfonttext, rect3._wingfontname, rect3.Color, rect3.Borderwidth, rect3.Dashstyle, rect3.color1, rect3.color2, rect3.transparency, rect3.rotate, rect3.hatchstyle, rect3.Hatch, rect3.gradientrotate, rect3.forcolor1, rect3.forcolor2,
                    rect3.backcolor1, rect3.backcolor2, rect3.forangle, rect3.backangle, rect3.RotationAngle1, rect3.Text1,
                    rect3.textfont, rect3.Bordercolor1, rect3.Borderwidth1, rect3.Borderstyle1, 1, rect3.Forcolorstyle, rect3.Backcolorstyle, rect3.Bordercheck, rect3.Control, rect3.imgpath, rect3.image, rect3.ID,
                     rect3.Brightness, rect3.Gamma, rect3.Contrast, rect3.Hue, rect3.gray, rect3.invert, rect3.flipvertical, rect3.fliphorizontal, rect3.Picturebordercheck,
                        rect3.baralign, rect3.barlblloc, rect3.barsource, rect3.bardataset, rect3.barencode, rect3.barrotate, rect3.enable, rect3.startcap, rect3.endcap,
                        rect3.linedirection, rect3.linepoint1, rect3.linepoint2, rect3.linecolor, rect3.bardata, rect3.barcount, rect3.shadowcheck, rect3.shdwangle1, rect3.shdwangle2,
                        rect3.shdwcolr, rect3.TextOrientation, rect3.toolbordercheck, rect3.stringalign, rect3.txtautochk, rect3.arcstartangle, rect3.arcsweepangle,
                        rect3.toolbordercheck, rect3.stringalign, rect3.txtautochk, rect3.txtshrink, rect3.dupshdw1, rect3.dupshdw2, rect3.barchk, rect3.pencilshape, rect3.duptxtfont));
                rect3.DoubleClick += new System.EventHandler(text_click);
                rect3.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect3);
                rect3.Parent.Invalidate();
                rect3.BringToFront();
                MainForm.mainfrm.dynamicflag = true;

            }


            // The time goes at msgHeight + 120. Each offset is fixed and does not depend on which
            // labels were actually made, so a skipped birth date leaves its slot empty rather than
            // moving the time up.
            if (time != "")
            {
                ZalviLin.Controls.TextLabel rect4 = new ZalviLin.Controls.TextLabel();
                id = rect4.GetHashCode();
                rect4.ID = id;
                rect4.text = time;
                rect4.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect4.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect4.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect4.fcolor1 = Color.Black;
                rect4.fcolor2 = Color.Black;
                rect4.bcolor1 = Color.Transparent;
                rect4.bcolor2 = Color.Transparent;

                rect4._forclrstyle = "Solid Color";
                rect4._backclrstyle = "Set Transparent";
                rect4._bordercheck = false;
                rect4.Control = false;
                // The message is measured again in this label's font. Because every label uses the
                // same fsize, this gives the same msgHeight as in the birth date block.
                float msgHeight = g.MeasureString(msg, rect4.tfont).Height * msglines;
                float labelWidth = g.MeasureString(time, rect4.tfont).Width;
                float labelHeight = g.MeasureString(time, rect4.tfont).Height;
                // Of all the detail labels, only the time adds 20 rather than 10 to its measured
                // height.
                rect4.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 20));
                // With msgHeight 40, the time lands at y 160, 20 below the birth date's 140.
                rect4.Location = new Point(width1 / 5 + 20, Convert.ToInt32(msgHeight) + 100 + 20);
                rect4._barsource = "Manual";
                resizecontrol(rect4, current, ft);
                PickBox.picbox.WireControl(rect4);
                temp.Add1(new Classinputstore(rect4.BackgroundImage, rect4.Name, rect4.BackColor, rect4.Wordtext, rect4.Width, rect4.Height, rect4.Location, rect4.Font, rect4._wingfonttext, rect4._wingfontname, rect4.Color, rect4.Borderwidth, rect4.Dashstyle, rect4.color1, rect4.color2, rect4.transparency, rect4.rotate, rect4.hatchstyle, rect4.Hatch, rect4.gradientrotate, rect4.forcolor1, rect4.forcolor2,
                    rect4.backcolor1, rect4.backcolor2, rect4.forangle, rect4.backangle, rect4.RotationAngle1, rect4.Text1,
                    rect4.textfont, rect4.Bordercolor1, rect4.Borderwidth1, rect4.Borderstyle1, 1, rect4.Forcolorstyle, rect4.Backcolorstyle, rect4.Bordercheck, rect4.Control, rect4.imgpath, rect4.image, rect4.ID,
                     rect4.Brightness, rect4.Gamma, rect4.Contrast, rect4.Hue, rect4.gray, rect4.invert, rect4.flipvertical, rect4.fliphorizontal, rect4.Picturebordercheck,
                        rect4.baralign, rect4.barlblloc, rect4.barsource, rect4.bardataset, rect4.barencode, rect4.barrotate, rect4.enable, rect4.startcap, rect4.endcap,
                        rect4.linedirection, rect4.linepoint1, rect4.linepoint2, rect4.linecolor, rect4.bardata, rect4.barcount, rect4.shadowcheck, rect4.shdwangle1, rect4.shdwangle2,
                        rect4.shdwcolr, rect4.TextOrientation, rect4.toolbordercheck, rect4.stringalign, rect4.txtautochk, rect4.arcstartangle, rect4.arcsweepangle,
                        rect4.toolbordercheck, rect4.stringalign, rect4.txtautochk, rect4.txtshrink, rect4.dupshdw1, rect4.dupshdw2, rect4.barchk, rect4.pencilshape, rect4.duptxtfont));
                rect4.DoubleClick += new System.EventHandler(text_click);
                rect4.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect4);
                rect4.Parent.Invalidate();
                rect4.BringToFront();
                MainForm.mainfrm.dynamicflag = true;

            }
            // The address sits at msgHeight + 150, a 30 step below the time's slot rather than the
            // 20 steps used above it.
            if (address != "")
            {
                ZalviLin.Controls.TextLabel rect5 = new ZalviLin.Controls.TextLabel();
                id = rect5.GetHashCode();
                rect5.ID = id;
                rect5.text = address;
                rect5.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect5.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect5.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect5.fcolor1 = Color.Black;
                rect5.fcolor2 = Color.Black;
                rect5.bcolor1 = Color.Transparent;
                rect5.bcolor2 = Color.Transparent;

                rect5._forclrstyle = "Solid Color";
                rect5._backclrstyle = "Set Transparent";
                rect5._bordercheck = false;
                rect5.Control = false;
                float msgHeight = g.MeasureString(msg, rect5.tfont).Height * msglines;
                float labelWidth = g.MeasureString(address, rect5.tfont).Width;
                float labelHeight = g.MeasureString(address, rect5.tfont).Height;
                rect5.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                // With msgHeight 40 this gives y 190; the x column is the message's width1 / 5 +
                // 20.
                rect5.Location = new Point(width1 / 5 + 20, Convert.ToInt32(msgHeight) + 120 + 30);
                resizecontrol(rect5, current, ft);
                PickBox.picbox.WireControl(rect5);
                // The bar source is set after WireControl here, which still comes before temp.Add1
                // reads barsource.
                rect5._barsource = "Manual";

                temp.Add1(new Classinputstore(rect5.BackgroundImage, rect5.Name, rect5.BackColor, rect5.Wordtext, rect5.Width, rect5.Height, rect5.Location, rect5.Font, rect5._wingfonttext, rect5._wingfontname, rect5.Color, rect5.Borderwidth, rect5.Dashstyle, rect5.color1, rect5.color2, rect5.transparency, rect5.rotate, rect5.hatchstyle, rect5.Hatch, rect5.gradientrotate, rect5.forcolor1, rect5.forcolor2,
                    rect5.backcolor1, rect5.backcolor2, rect5.forangle, rect5.backangle, rect5.RotationAngle1, rect5.Text1,
                    rect5.textfont, rect5.Bordercolor1, rect5.Borderwidth1, rect5.Borderstyle1, 1, rect5.Forcolorstyle, rect5.Backcolorstyle, rect5.Bordercheck, rect5.Control, rect5.imgpath, rect5.image, rect5.ID,
                     rect5.Brightness, rect5.Gamma, rect5.Contrast, rect5.Hue, rect5.gray, rect5.invert, rect5.flipvertical, rect5.fliphorizontal, rect5.Picturebordercheck,
                        rect5.baralign, rect5.barlblloc, rect5.barsource, rect5.bardataset, rect5.barencode, rect5.barrotate, rect5.enable, rect5.startcap, rect5.endcap,
                        rect5.linedirection, rect5.linepoint1, rect5.linepoint2, rect5.linecolor, rect5.bardata, rect5.barcount, rect5.shadowcheck, rect5.shdwangle1, rect5.shdwangle2,
                        rect5.shdwcolr, rect5.TextOrientation, rect5.toolbordercheck, rect5.stringalign, rect5.txtautochk, rect5.arcstartangle, rect5.arcsweepangle,
                        rect5.toolbordercheck, rect5.stringalign, rect5.txtautochk, rect5.txtshrink, rect5.dupshdw1, rect5.dupshdw2, rect5.barchk, rect5.pencilshape, rect5.duptxtfont));
                rect5.DoubleClick += new System.EventHandler(text_click);
                rect5.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect5);
                rect5.Parent.Invalidate();
                rect5.BringToFront();
                MainForm.mainfrm.dynamicflag = true;

            }
            // The location sits at msgHeight + 180, 30 below the address slot.
            if (location != "")
            {
                ZalviLin.Controls.TextLabel rect6 = new ZalviLin.Controls.TextLabel();
                id = rect6.GetHashCode();
                rect6.ID = id;
                rect6.text = location;
                rect6.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect6.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect6.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect6.fcolor1 = Color.Black;
                rect6.fcolor2 = Color.Black;
                rect6.bcolor1 = Color.Transparent;
                rect6.bcolor2 = Color.Transparent;

                rect6._forclrstyle = "Solid Color";
                rect6._backclrstyle = "Set Transparent";
                rect6._bordercheck = false;
                float msgHeight = g.MeasureString(msg, rect6.tfont).Height * msglines;
                float labelWidth = g.MeasureString(location, rect6.tfont).Width;
                float labelHeight = g.MeasureString(location, rect6.tfont).Height;
                // Control is set after the measurements in this block, unlike the others, but
                // still before the snapshot that reads it.
                rect6.Control = false;
                rect6.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                // With msgHeight 40 the location lands at y 220.
                rect6.Location = new Point(width1 / 5 + 20, Convert.ToInt32(msgHeight) + 140 + 40);
                rect6._barsource = "Manual";
                resizecontrol(rect6, current, ft);
                PickBox.picbox.WireControl(rect6);
                temp.Add1(new Classinputstore(rect6.BackgroundImage, rect6.Name, rect6.BackColor, rect6.Wordtext, rect6.Width, rect6.Height, rect6.Location, rect6.Font, rect6._wingfonttext, rect6._wingfontname, rect6.Color, rect6.Borderwidth, rect6.Dashstyle, rect6.color1, rect6.color2, rect6.transparency, rect6.rotate, rect6.hatchstyle, rect6.Hatch, rect6.gradientrotate, rect6.forcolor1, rect6.forcolor2,
                    rect6.backcolor1, rect6.backcolor2, rect6.forangle, rect6.backangle, rect6.RotationAngle1, rect6.Text1,
                    rect6.textfont, rect6.Bordercolor1, rect6.Borderwidth1, rect6.Borderstyle1, 1, rect6.Forcolorstyle, rect6.Backcolorstyle, rect6.Bordercheck, rect6.Control, rect6.imgpath, rect6.image, rect6.ID,
                     rect6.Brightness, rect6.Gamma, rect6.Contrast, rect6.Hue, rect6.gray, rect6.invert, rect6.flipvertical, rect6.fliphorizontal, rect6.Picturebordercheck,
                        rect6.baralign, rect6.barlblloc, rect6.barsource, rect6.bardataset, rect6.barencode, rect6.barrotate, rect6.enable, rect6.startcap, rect6.endcap,
                        rect6.linedirection, rect6.linepoint1, rect6.linepoint2, rect6.linecolor, rect6.bardata, rect6.barcount, rect6.shadowcheck, rect6.shdwangle1, rect6.shdwangle2,
                        rect6.shdwcolr, rect6.TextOrientation, rect6.toolbordercheck, rect6.stringalign, rect6.txtautochk, rect6.arcstartangle, rect6.arcsweepangle,
                        rect6.toolbordercheck, rect6.stringalign, rect6.txtautochk, rect6.txtshrink, rect6.dupshdw1, rect6.dupshdw2, rect6.barchk, rect6.pencilshape, rect6.duptxtfont));
                rect6.DoubleClick += new System.EventHandler(text_click);
                rect6.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect6);
                rect6.Parent.Invalidate();
                rect6.BringToFront();
                MainForm.mainfrm.dynamicflag = true;
            }
            // The host label follows the location, and its slot is only 15 below the location's.
            if (hostname != "")
            {
                ZalviLin.Controls.TextLabel rect7 = new ZalviLin.Controls.TextLabel();
                id = rect7.GetHashCode();
                rect7.ID = id;
                rect7.text = hostname;
                rect7.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect7.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect7.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect7.fcolor1 = Color.Black;
                rect7.fcolor2 = Color.Black;
                rect7.bcolor1 = Color.Transparent;
                rect7.bcolor2 = Color.Transparent;

                rect7._forclrstyle = "Solid Color";
                rect7._backclrstyle = "Set Transparent";
                rect7._bordercheck = false;
                rect7.Control = false;
                float msgHeight = g.MeasureString(msg, rect7.tfont).Height * msglines;
                float labelWidth = g.MeasureString(hostname, rect7.tfont).Width;
                float labelHeight = g.MeasureString(hostname, rect7.tfont).Height;
                rect7.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                // The host name is the only label below the message that uses the name label's
                // column width1 / 5 rather than the column 20 further right. Its y is msgHeight +
                // 195, which is 235 with msgHeight 40.
                rect7.Location = new Point(width1 / 5, Convert.ToInt32(msgHeight) + 165 + 30);
                rect7._barsource = "Manual";
                resizecontrol(rect7, current, ft);
                PickBox.picbox.WireControl(rect7);
                temp.Add1(new Classinputstore(rect7.BackgroundImage, rect7.Name, rect7.BackColor, rect7.Wordtext, rect7.Width, rect7.Height, rect7.Location, rect7.Font, rect7._wingfonttext, rect7._wingfontname, rect7.Color, rect7.Borderwidth, rect7.Dashstyle, rect7.color1, rect7.color2, rect7.transparency, rect7.rotate, rect7.hatchstyle, rect7.Hatch, rect7.gradientrotate, rect7.forcolor1, rect7.forcolor2,
                    rect7.backcolor1, rect7.backcolor2, rect7.forangle, rect7.backangle, rect7.RotationAngle1, rect7.Text1,
                    rect7.textfont, rect7.Bordercolor1, rect7.Borderwidth1, rect7.Borderstyle1, 1, rect7.Forcolorstyle, rect7.Backcolorstyle, rect7.Bordercheck, rect7.Control, rect7.imgpath, rect7.image, rect7.ID,
                     rect7.Brightness, rect7.Gamma, rect7.Contrast, rect7.Hue, rect7.gray, rect7.invert, rect7.flipvertical, rect7.fliphorizontal, rect7.Picturebordercheck,
                        rect7.baralign, rect7.barlblloc, rect7.barsource, rect7.bardataset, rect7.barencode, rect7.barrotate, rect7.enable, rect7.startcap, rect7.endcap,
                        rect7.linedirection, rect7.linepoint1, rect7.linepoint2, rect7.linecolor, rect7.bardata, rect7.barcount, rect7.shadowcheck, rect7.shdwangle1, rect7.shdwangle2,
                        rect7.shdwcolr, rect7.TextOrientation, rect7.toolbordercheck, rect7.stringalign, rect7.txtautochk, rect7.arcstartangle, rect7.arcsweepangle,
                        rect7.toolbordercheck, rect7.stringalign, rect7.txtautochk, rect7.txtshrink, rect7.dupshdw1, rect7.dupshdw2, rect7.barchk, rect7.pencilshape, rect7.duptxtfont));
                rect7.DoubleClick += new System.EventHandler(text_click);
                rect7.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect7);
                rect7.Parent.Invalidate();
                rect7.BringToFront();
                MainForm.mainfrm.dynamicflag = true;
            }
            // conname is skipped only when it is exactly "RSVP to". Any other value, including an
            // empty string, creates a label that is measured and sized like the others.
            if (conname != "RSVP to")
            {
                ZalviLin.Controls.TextLabel rect8 = new ZalviLin.Controls.TextLabel();
                id = rect8.GetHashCode();
                rect8.ID = id;
                rect8.text = conname;
                rect8.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect8.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect8.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect8.fcolor1 = Color.Black;
                rect8.fcolor2 = Color.Black;
                rect8.bcolor1 = Color.Transparent;
                rect8.bcolor2 = Color.Transparent;

                rect8._forclrstyle = "Solid Color";
                rect8._backclrstyle = "Set Transparent";
                rect8._bordercheck = false;
                rect8.Control = false;
                float msgHeight = g.MeasureString(msg, rect8.tfont).Height * msglines;
                float labelWidth = g.MeasureString(conname, rect8.tfont).Width;
                float labelHeight = g.MeasureString(conname, rect8.tfont).Height;
                rect8.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                // conname sits at msgHeight + 225, which is 265 with msgHeight 40, 30 below the
                // host slot.
                rect8.Location = new Point(width1 / 5 + 20, Convert.ToInt32(msgHeight) + 185 + 40);
                rect8._barsource = "Manual";
                resizecontrol(rect8, current, ft);
                PickBox.picbox.WireControl(rect8);
                temp.Add1(new Classinputstore(rect8.BackgroundImage, rect8.Name, rect8.BackColor, rect8.Wordtext, rect8.Width, rect8.Height, rect8.Location, rect8.Font, rect8._wingfonttext, rect8._wingfontname, rect8.Color, rect8.Borderwidth, rect8.Dashstyle, rect8.color1, rect8.color2, rect8.transparency, rect8.rotate, rect8.hatchstyle, rect8.Hatch, rect8.gradientrotate, rect8.forcolor1, rect8.forcolor2,
                    rect8.backcolor1, rect8.backcolor2, rect8.forangle, rect8.backangle, rect8.RotationAngle1, rect8.Text1,
                    rect8.textfont, rect8.Bordercolor1, rect8.Borderwidth1, rect8.Borderstyle1, 1, rect8.Forcolorstyle, rect8.Backcolorstyle, rect8.Bordercheck, rect8.Control, rect8.imgpath, rect8.image, rect8.ID,
                     rect8.Brightness, rect8.Gamma, rect8.Contrast, rect8.Hue, rect8.gray, rect8.invert, rect8.flipvertical, rect8.fliphorizontal, rect8.Picturebordercheck,
                        rect8.baralign, rect8.barlblloc, rect8.barsource, rect8.bardataset, rect8.barencode, rect8.barrotate, rect8.enable, rect8.startcap, rect8.endcap,
                        rect8.linedirection, rect8.linepoint1, rect8.linepoint2, rect8.linecolor, rect8.bardata, rect8.barcount, rect8.shadowcheck, rect8.shdwangle1, rect8.shdwangle2,
                        rect8.shdwcolr, rect8.TextOrientation, rect8.toolbordercheck, rect8.stringalign, rect8.txtautochk, rect8.arcstartangle, rect8.arcsweepangle,
                        rect8.toolbordercheck, rect8.stringalign, rect8.txtautochk, rect8.txtshrink, rect8.dupshdw1, rect8.dupshdw2, rect8.barchk, rect8.pencilshape, rect8.duptxtfont));
                rect8.DoubleClick += new System.EventHandler(text_click);
                rect8.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect8);
                rect8.Parent.Invalidate();
                rect8.BringToFront();
                MainForm.mainfrm.dynamicflag = true;

            }
            // contactno is skipped only when it is exactly "at"; any other value, empty included,
            // produces a label.
            if (contactno != "at")
            {
                ZalviLin.Controls.TextLabel rect9 = new ZalviLin.Controls.TextLabel();
                id = rect9.GetHashCode();
                rect9.ID = id;
                rect9.text = contactno;
                rect9.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect9.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect9.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect9.fcolor1 = Color.Black;
                rect9.fcolor2 = Color.Black;
                rect9.bcolor1 = Color.Transparent;
                rect9.bcolor2 = Color.Transparent;

                rect9._forclrstyle = "Solid Color";
                rect9._backclrstyle = "Set Transparent";
                rect9._bordercheck = false;
                rect9.Control = false;
                float msgHeight = g.MeasureString(msg, rect9.tfont).Height * msglines;
                float labelWidth = g.MeasureString(contactno, rect9.tfont).Width;
                float labelHeight = g.MeasureString(contactno, rect9.tfont).Height;
                rect9.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                // contactno sits 30 below conname, at msgHeight + 255, which is 295 with msgHeight
                // 40.
                rect9.Location = new Point(width1 / 5 + 20, Convert.ToInt32(msgHeight) + 185 + 40 + 30);
                rect9._barsource = "Manual";
                resizecontrol(rect9, current, ft);
                PickBox.picbox.WireControl(rect9);
                temp.Add1(new Classinputstore(rect9.BackgroundImage, rect9.Name, rect9.BackColor, rect9.Wordtext, rect9.Width, rect9.Height, rect9.Location, rect9.Font, rect9._wingfonttext, rect9._wingfontname, rect9.Color, rect9.Borderwidth, rect9.Dashstyle, rect9.color1, rect9.color2, rect9.transparency, rect9.rotate, rect9.hatchstyle, rect9.Hatch, rect9.gradientrotate, rect9.forcolor1, rect9.forcolor2,
                    rect9.backcolor1, rect9.backcolor2, rect9.forangle, rect9.backangle, rect9.RotationAngle1, rect9.Text1,
                    rect9.textfont, rect9.Bordercolor1, rect9.Borderwidth1, rect9.Borderstyle1, 1, rect9.Forcolorstyle, rect9.Backcolorstyle, rect9.Bordercheck, rect9.Control, rect9.imgpath, rect9.image, rect9.ID,
                     rect9.Brightness, rect9.Gamma, rect9.Contrast, rect9.Hue, rect9.gray, rect9.invert, rect9.flipvertical, rect9.fliphorizontal, rect9.Picturebordercheck,
                        rect9.baralign, rect9.barlblloc, rect9.barsource, rect9.bardataset, rect9.barencode, rect9.barrotate, rect9.enable, rect9.startcap, rect9.endcap,
                        rect9.linedirection, rect9.linepoint1, rect9.linepoint2, rect9.linecolor, rect9.bardata, rect9.barcount, rect9.shadowcheck, rect9.shdwangle1, rect9.shdwangle2,
                        rect9.shdwcolr, rect9.TextOrientation, rect9.toolbordercheck, rect9.stringalign, rect9.txtautochk, rect9.arcstartangle, rect9.arcsweepangle,
                        rect9.toolbordercheck, rect9.stringalign, rect9.txtautochk, rect9.txtshrink, rect9.dupshdw1, rect9.dupshdw2, rect9.barchk, rect9.pencilshape, rect9.duptxtfont));
                rect9.DoubleClick += new System.EventHandler(text_click);
                rect9.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect9);
                rect9.Parent.Invalidate();
                rect9.BringToFront();
                MainForm.mainfrm.dynamicflag = true;

            }

            // The reply date is the last label created and the lowest on the card, so the shared
            // id ends holding its ID whenever rplydate is not empty.
            if (rplydate != "")
            {
                ZalviLin.Controls.TextLabel rect11 = new ZalviLin.Controls.TextLabel();
                id = rect11.GetHashCode();
                rect11.ID = id;
                rect11.text = rplydate;
                rect11.tfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect11.txtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect11.duptxtfont = new Font("Arial", fsize, FontStyle.Regular, GraphicsUnit.Point);
                rect11.fcolor1 = Color.Black;
                rect11.fcolor2 = Color.Black;
                rect11.bcolor1 = Color.Transparent;
                rect11.bcolor2 = Color.Transparent;

                rect11._forclrstyle = "Solid Color";
                rect11._backclrstyle = "Set Transparent";
                rect11._bordercheck = false;
                rect11.Control = false;
                float msgHeight = g.MeasureString(msg, rect11.tfont).Height * msglines;
                float labelWidth = g.MeasureString(rplydate, rect11.tfont).Width;
                float labelHeight = g.MeasureString(rplydate, rect11.tfont).Height;
                rect11.Size = new Size(Convert.ToInt32(labelWidth), Convert.ToInt32(labelHeight + 10));
                // Another 30 below contactno gives msgHeight + 285, which is 325 with msgHeight
                // 40.
                rect11.Location = new Point(width1 / 5 + 20, Convert.ToInt32(msgHeight) + 185 + 40 + 30 + 30);
                rect11._barsource = "Manual";
                resizecontrol(rect11, current, ft);
                PickBox.picbox.WireControl(rect11);
                // This is the final snapshot of the method, made after the last resizecontrol and
                // WireControl calls.
                temp.Add1(new Classinputstore(rect11.BackgroundImage, rect11.Name, rect11.BackColor, rect11.Wordtext, rect11.Width, rect11.Height, rect11.Location, rect11.Font, rect11._wingfonttext, rect11._wingfontname, rect11.Color, rect11.Borderwidth, rect11.Dashstyle, rect11.color1, rect11.color2, rect11.transparency, rect11.rotate, rect11.hatchstyle, rect11.Hatch, rect11.gradientrotate, rect11.forcolor1, rect11.forcolor2,
                    rect11.backcolor1, rect11.backcolor2, rect11.forangle, rect11.backangle, rect11.RotationAngle1, rect11.Text1,
                    rect11.textfont, rect11.Bordercolor1, rect11.Borderwidth1, rect11.Borderstyle1, 1, rect11.Forcolorstyle, rect11.Backcolorstyle, rect11.Bordercheck, rect11.Control, rect11.imgpath, rect11.image, rect11.ID,
                     rect11.Brightness, rect11.Gamma, rect11.Contrast, rect11.Hue, rect11.gray, rect11.invert, rect11.flipvertical, rect11.fliphorizontal, rect11.Picturebordercheck,
                        rect11.baralign, rect11.barlblloc, rect11.barsource, rect11.bardataset, rect11.barencode, rect11.barrotate, rect11.enable, rect11.startcap, rect11.endcap,
                        rect11.linedirection, rect11.linepoint1, rect11.linepoint2, rect11.linecolor, rect11.bardata, rect11.barcount, rect11.shadowcheck, rect11.shdwangle1, rect11.shdwangle2,
                        rect11.shdwcolr, rect11.TextOrientation, rect11.toolbordercheck, rect11.stringalign, rect11.txtautochk, rect11.arcstartangle, rect11.arcsweepangle,
                        rect11.toolbordercheck, rect11.stringalign, rect11.txtautochk, rect11.txtshrink, rect11.dupshdw1, rect11.dupshdw2, rect11.barchk, rect11.pencilshape, rect11.duptxtfont));
                rect11.DoubleClick += new System.EventHandler(text_click);
                rect11.MouseClick += new MouseEventHandler(click);
                MainForm.mainfrm.Dirty = true;
                MainForm.mainfrm.un.Enabled = true;
                MainForm.mainfrm.undo.Enabled = true;

                this.Controls.Add(rect11);
                rect11.Parent.Invalidate();
                rect11.BringToFront();
                MainForm.mainfrm.dynamicflag = true;
            }
            // The Graphics from CreateGraphics is released only once every measurement is done.
            // The labels keep their own Font objects and never hold g.
            g.Dispose();
        }

    }
}
