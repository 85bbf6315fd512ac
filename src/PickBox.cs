/*
 * Lets the user pick, drag and resize elements on a page through one shared PickBox. WireControl
 * hooks an element's mouse events. A left press selects the element, places the eight handles
 * around it on its parent and saves its bounds; dragging then moves it. A press on a handle starts
 * a resize from saved start values, and each move recomputes the bounds from the mouse offset. On
 * release, changed bounds go to the face's undo list through Record and the handles are placed
 * again. The selection, the saved bounds and the drag and size flags are shared by all these
 * handlers.
 */
namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalviLin.Controls;

    // The selection handles: a wired element is selected by a mouse press, moved by dragging and
    // resized with eight small handles placed around it on its parent. The handles are UserControl2
    // controls named "UserControl2", which the card faces leave out of drawing and saving.
    public class PickBox
    {
        /// <summary>
        /// The shared instance. The handles belong to the instance, so each selection made through
        /// it takes them off whatever page they were on before.
        /// </summary>
        public static PickBox picbox = new PickBox();

        /// <summary>
        /// Side of each square handle, in pixels.
        /// </summary>
        private const int BOX_SIZE = 8;
        /// <summary>
        /// Smallest width and height a resize can leave.
        /// </summary>
        private const int MIN_SIZE = 10;

        public Control m_control;

        /// <summary>
        /// Handles run clockwise from the top-left: 0 top-left, 1 top middle, 2 top-right, 3 right
        /// middle, 4 bottom-right, 5 bottom middle, 6 bottom-left, 7 left middle. The index picks
        /// the cursor in arrArrow and the edges lbl_MouseMove changes.
        /// </summary>
        private UserControl2[] lbl = new UserControl2[8];
        private Cursor[] arrArrow = new Cursor[] { Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE, Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE };
        /// <summary>
        /// Cursor the element had before it was selected; Remove puts it back.
        /// </summary>
        private Cursor oldCursor;
        /// <summary>
        /// dragging is set by a press on an unlocked element, sizing by a press on a handle; moved
        /// tells whether a drag changed the location at all.
        /// </summary>
        private bool dragging, sizing, moved;
        /// <summary>
        /// startl to starth are the element's bounds at a handle press; startx and starty are the
        /// mouse position at the press, relative to the pressed control.
        /// </summary>
        private int startl, startt, startw, starth, startx, starty;
        /// <summary>
        /// Bounds at the last press, compared with and recorded on release.
        /// </summary>
        private Rectangle before;

        public PickBox()
        {
            for (int i = 0; i < 8; i++)
            {
                lbl[i] = new UserControl2();
                lbl[i].Name = "UserControl2";
                lbl[i].Size = new Size(BOX_SIZE, BOX_SIZE);
                lbl[i].BackColor = Color.White;
                lbl[i].BorderStyle = BorderStyle.FixedSingle;
                lbl[i].Cursor = arrArrow[i];
                lbl[i].MouseDown += new MouseEventHandler(this.lbl_MouseDown);
                lbl[i].MouseMove += new MouseEventHandler(this.lbl_MouseMove);
                lbl[i].MouseUp += new MouseEventHandler(this.lbl_MouseUp);
            }
        }

        /// <summary>
        /// Removing the handlers before adding them means wiring the same control twice still
        /// leaves one set, so a single press is not handled twice.
        /// </summary>
        public void WireControl(Control ctl)
        {
            ctl.MouseDown -= new MouseEventHandler(this.ctl_MouseDown);
            ctl.MouseMove -= new MouseEventHandler(this.ctl_MouseMove);
            ctl.MouseUp -= new MouseEventHandler(this.ctl_MouseUp);
            ctl.MouseDown += new MouseEventHandler(this.ctl_MouseDown);
            ctl.MouseMove += new MouseEventHandler(this.ctl_MouseMove);
            ctl.MouseUp += new MouseEventHandler(this.ctl_MouseUp);
        }

        private void SelectControl(Control ctl)
        {
            // Reselecting the current element does nothing while its handles are already on its
            // parent, so oldCursor is not overwritten with SizeAll.
            if (m_control == ctl && lbl[0].Parent == ctl.Parent)
            {
                return;
            }
            // Restores the previous element's cursor and takes the handles off their old page.
            Remove();
            m_control = ctl;
            oldCursor = m_control.Cursor;
            m_control.Cursor = Cursors.SizeAll;
            for (int i = 0; i < 8; i++)
            {
                // Handles go on the element's parent rather than inside the element, so they can
                // stand outside its bounds; BringToFront keeps them above it.
                m_control.Parent.Controls.Add(lbl[i]);
                lbl[i].BringToFront();
            }
            MoveHandles();
            ShowHandles();
        }

        // Takes the handles off the page and releases the selected element.
        public void Remove()
        {
            removehandles();
            if (m_control != null)
            {
                m_control.Cursor = oldCursor;
            }
            dragging = false;
            // With no selection, handle presses and moves do nothing until the next selection.
            m_control = null;
        }

        // Takes the handles off the page they were placed on.
        public void removehandles()
        {
            for (int i = 0; i < 8; i++)
            {
                // A handle with no page is skipped, so repeat calls do nothing more.
                if (lbl[i].Parent != null)
                {
                    lbl[i].Parent.Controls.Remove(lbl[i]);
                }
            }
        }

        /// <summary>
        /// True only for a UserControl2 whose enable is false. Such an element can still be
        /// selected, but neither dragged nor resized.
        /// </summary>
        private bool Locked()
        {
            UserControl2 element = m_control as UserControl2;
            return element != null && !element.enable;
        }

        /// <summary>
        /// Centres each handle on a corner or edge midpoint. For Left 100, Top 50, Width 40, Height
        /// 20: sX 92, sY 42, sW 48, sH 28, hB 4, so X is 96, 116 or 136 and Y is 46, 56 or 66, each
        /// handle spanning 4 pixels on either side of 100, 120, 140 and 50, 60, 70.
        /// </summary>
        private void MoveHandles()
        {
            int sX = m_control.Left - BOX_SIZE;
            int sY = m_control.Top - BOX_SIZE;
            int sW = m_control.Width + BOX_SIZE;
            int sH = m_control.Height + BOX_SIZE;
            int hB = BOX_SIZE / 2;
            int[] arrPosX = new int[] { sX + hB, sX + sW / 2, sX + sW - hB, sX + sW - hB, sX + sW - hB, sX + sW / 2, sX + hB, sX + hB };
            int[] arrPosY = new int[] { sY + hB, sY + hB, sY + hB, sY + sH / 2, sY + sH - hB, sY + sH - hB, sY + sH - hB, sY + sH / 2 };
            for (int i = 0; i < 8; i++)
            {
                lbl[i].SetBounds(arrPosX[i], arrPosY[i], BOX_SIZE, BOX_SIZE);
            }
        }

        private void ShowHandles()
        {
            for (int i = 0; i < 8; i++)
            {
                lbl[i].Visible = true;
            }
        }

        private void HideHandles()
        {
            for (int i = 0; i < 8; i++)
            {
                lbl[i].Visible = false;
            }
        }

        // A move or resize adds the element's state before it to its face's undo list as a changed
        // element (2), which undo puts back as it was.
        private void Record()
        {
            // A press that leaves the bounds as they were adds no undo entry.
            if (m_control.Bounds != before)
            {
                // m_control must be a UserControl2 here, or the cast throws.
                Record((UserControl2)m_control, before);
            }
        }

        // Adds element c, with the place and size before, to its face's undo list as a changed element (2).
        public static void Record(UserControl2 c, Rectangle before)
        {
            ((Child1)c.Parent).temp.Add1(new Classinputstore(c.BackgroundImage, c.Name, c.BackColor, c.Wordtext, before.Width, before.Height, before.Location, c.Font, c._wingfonttext, c._wingfontname, c.Color, c.Borderwidth, c.Dashstyle, c.color1, c.color2, c.transparency, c.rotate, c.hatchstyle, c.Hatch, c.gradientrotate, c.forcolor1, c.forcolor2, c.backcolor1, c.backcolor2, c.forangle, c.backangle, c.RotationAngle1, c.Text1, c.textfont, c.Bordercolor1, c.Borderwidth1, c.Borderstyle1, 2, c.Forcolorstyle, c.Backcolorstyle, c.Bordercheck, c.Control, c.imgpath, c.image, c.ID, c.Brightness, c.Gamma, c.Contrast, c.Hue, c.gray, c.invert, c.flipvertical, c.fliphorizontal, c.Picturebordercheck, c.baralign, c.barlblloc, c.barsource, c.bardataset, c.barencode, c.barrotate, c.enable, c.startcap, c.endcap, c.linedirection, c.linepoint1, c.linepoint2, c.linecolor, c.bardata, c.barcount, c.shadowcheck, c.shdwangle1, c.shdwangle2, c.shdwcolr, c.TextOrientation, c.toolbordercheck, c.stringalign, c.txtautochk, c.arcstartangle, c.arcsweepangle, c.toolbordercheck, c.stringalign, c.txtautochk, c.txtshrink, c.dupshdw1, c.dupshdw2, c.barchk, c.pencilshape, c.duptxtfont));
            // Every recorded change marks the main window dirty and enables its un and undo
            // controls.
            MainForm.mainfrm.Dirty = true;
            MainForm.mainfrm.un.Enabled = true;
            MainForm.mainfrm.undo.Enabled = true;
        }

        private void ctl_MouseDown(object sender, MouseEventArgs e)
        {
            // Other buttons leave the selection as it is.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            SelectControl((Control)sender);
            // A locked element gets handles but does not drag.
            dragging = !Locked();
            moved = false;
            before = m_control.Bounds;
            // startx and starty stay fixed for the whole drag. The element follows the mouse, so
            // e.X - startx is the step since the last move: a press at X 10 then a move to 15
            // shifts Left by 5, after which the pointer is again at 10 within the element.
            startx = e.X;
            starty = e.Y;
        }

        private void ctl_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves over other wired elements do not drag the selected one.
            if (dragging && sender == m_control)
            {
                int l = m_control.Left + e.X - startx;
                int t = m_control.Top + e.Y - starty;
                // Stays true once any move event shifts the element.
                moved |= m_control.Location != new Point(l, t);
                // The handles stay at the old place until release, so they are hidden during the
                // drag.
                HideHandles();
                m_control.Location = new Point(l, t);
                m_control.Parent.Invalidate();
            }
        }

        private void ctl_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared on every release, even with no selection.
            dragging = false;
            if (m_control != null && m_control.Parent != null)
            {
                // Only a drag is a move: a double-click's release comes after its dialog, which may have changed the element.
                if (moved)
                {
                    Record();
                }
                MoveHandles();
                ShowHandles();
                m_control.Parent.Invalidate();
            }
        }

        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            // Leaves sizing false, so lbl_MouseMove ignores the move.
            if (m_control == null || Locked())
            {
                return;
            }
            sizing = true;
            before = m_control.Bounds;
            startl = m_control.Left;
            startt = m_control.Top;
            startw = m_control.Width;
            starth = m_control.Height;
            // Handles do not move during a resize, so e.X - startx is the whole offset since the
            // press.
            startx = e.X;
            starty = e.Y;
        }

        private void lbl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!sizing || m_control == null)
            {
                return;
            }
            int l = startl;
            int t = startt;
            int w = startw;
            int h = starth;
            int dx = e.X - startx;
            int dy = e.Y - starty;
            // Top handles (0, 1, 2) move the top and change the height the other way; left handles
            // (0, 6, 7) do the same with the left edge. From 100, 50, 40, 20, dragging handle 0 by
            // dx 5 and dy -3 gives 105, 47, 35, 23.
            switch (Array.IndexOf(lbl, sender))
            {
                case 0:
                    l = startl + dx;
                    t = startt + dy;
                    w = startw - dx;
                    h = starth - dy;
                    break;
                case 1:
                    t = startt + dy;
                    h = starth - dy;
                    break;
                case 2:
                    t = startt + dy;
                    w = startw + dx;
                    h = starth - dy;
                    break;
                case 3:
                    w = startw + dx;
                    break;
                case 4:
                    w = startw + dx;
                    h = starth + dy;
                    break;
                case 5:
                    h = starth + dy;
                    break;
                case 6:
                    l = startl + dx;
                    w = startw - dx;
                    h = starth + dy;
                    break;
                case 7:
                    l = startl + dx;
                    w = startw - dx;
                    break;
            }
            // When the left edge moves, it stops where the right edge stays put: from Left 100,
            // Width 40, dragging handle 7 by 35 gives w 5, so l becomes 130 and w 10, keeping the
            // right edge at 140. When only the right edge moves, just w is clamped.
            if (w < MIN_SIZE)
            {
                if (l != startl)
                {
                    l = startl + startw - MIN_SIZE;
                }
                w = MIN_SIZE;
            }
            // Same rule for the top edge against the bottom.
            if (h < MIN_SIZE)
            {
                if (t != startt)
                {
                    t = startt + starth - MIN_SIZE;
                }
                h = MIN_SIZE;
            }
            // All four values are set at once from the start values, not added to the current
            // bounds.
            m_control.SetBounds(l, t, w, h);
            m_control.Parent.Invalidate();
        }

        private void lbl_MouseUp(object sender, MouseEventArgs e)
        {
            sizing = false;
            if (m_control != null)
            {
                // Called on every release; Record skips bounds equal to before.
                Record();
                MoveHandles();
                ShowHandles();
                // Refresh redraws the element at its new size at once; invalidating the parent
                // clears where it used to be.
                m_control.Refresh();
                m_control.Parent.Invalidate();
            }
        }
    }
}
