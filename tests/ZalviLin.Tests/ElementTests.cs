namespace ZalviLin.Tests
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ZalviLin.Controls;
    using Xunit;
    using static Ui;

    /// <summary>
    /// These tests drive the form through the Ui helpers; each one starts from a new card and works
    /// on the shown face.
    /// </summary>
    public class ElementTests
    {
        [Fact]
        public void AnElementIsSelectedAndMovedWithTheMouse()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                UserControl2 element = Elements(Face).Single();
                Point start = element.Location;
                Select(element);
                Assert.Same(element, PickBox.picbox.m_control);
                Assert.Same(element, Face.selectcontrol);
                Assert.True(Main.cutcon.Enabled);
                Mouse(element, "Down", 5, 5);
                Mouse(element, "Move", 25, 15);
                Mouse(element, "Up", 25, 15);
                // The press is at (5,5) and the release at (25,15), so the element moves by 20
                // across and 10 down.
                Assert.Equal(new Point(start.X + 20, start.Y + 10), element.Location);
            });
        }

        [Fact]
        public void UndoPutsAMovedElementBackAndRedoMovesItAgain()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                UserControl2 element = Elements(Face).Single();
                Point start = element.Location;
                Mouse(element, "Down", 5, 5);
                Mouse(element, "Move", 25, 15);
                Mouse(element, "Up", 25, 15);
                // Undo and redo put a new element in its place.
                Click(Main, "undo");
                Assert.Equal(start, Elements(Face).Single().Location);
                Click(Main, "Redo");
                Assert.Equal(new Point(start.X + 20, start.Y + 10), Elements(Face).Single().Location);
                // Undoing after a redo returns to the start, so the redone move is itself
                // undoable.
                Click(Main, "undo");
                Assert.Equal(start, Elements(Face).Single().Location);
            });
        }

        [Fact]
        public void AlignPutsTheSelectedElementAgainstAnEdgeOrInTheMiddleOfTheFace()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                UserControl2 element = Elements(Face).Single();
                Select(element);
                Click(Main, "leftalign");
                Click(Main, "topToolStripMenuItem");
                Assert.Equal(Point.Empty, element.Location);
                Click(Main, "rightToolStripMenuItem");
                Click(Main, "bottomalign");
                // Right and bottom alignment put the far corner on the face's far corner, at the
                // face size minus the element size.
                Assert.Equal(new Point(Face.Width - element.Width, Face.Height - element.Height), element.Location);
                Click(Main, "halign");
                Click(Main, "vcenterToolStripMenuItem");
                // The centre uses integer division, so a face 300 wide and an element 101 wide
                // give x = 99.
                Assert.Equal(new Point((Face.Width - element.Width) / 2, (Face.Height - element.Height) / 2), element.Location);
                // Undo reverts only the last step, the vertical centring. The element keeps its
                // horizontal centre and goes back to the bottom.
                Click(Main, "undo");
                Assert.Equal(new Point((Face.Width - element.Width) / 2, Face.Height - element.Height), Elements(Face).Single().Location);
                // A locked element stays where it is, with a message.
                element = Elements(Face).Single();
                Select(element);
                Click(Main, "lockToolStripMenuItem");
                Point locked = element.Location;
                // The answer is queued before the click, because the message appears during that
                // click.
                Answer("OK");
                Click(Main, "leftalign");
                Assert.Equal(locked, element.Location);
            });
        }

        [Fact]
        public void TheCornerHandleResizesTheSelectedElement()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Ellipse");
                UserControl2 element = Elements(Face).Single();
                Size start = element.Size;
                Select(element);
                // The handles are UserControl2 controls named "UserControl2". The one with the
                // largest Left + Top is the bottom-right corner.
                Control corner = Face.Controls.OfType<UserControl2>().Where(c => c.Name == "UserControl2").OrderBy(c => c.Left + c.Top).Last();
                Mouse(corner, "Down");
                Mouse(corner, "Move", 35, 20);
                Mouse(corner, "Up", 35, 20);
                // The move to (35,20) gives +30/+15, so the press point sits 5 by 5 inside the
                // handle.
                Assert.Equal(new Size(start.Width + 30, start.Height + 15), element.Size);
                // Inward, over the element: the handle stays shown (it keeps the mouse), and a move
                // that reaches the element does not move it.
                Point at = element.Location;
                Mouse(corner, "Down");
                Assert.True(corner.Visible);
                Mouse(corner, "Move", -45, -20);
                Mouse(element, "Move", 20, 20);
                Mouse(corner, "Up", -45, -20);
                // From the same press point, (-45,-20) takes a further 50 by 25 off: start width -
                // 20 by start height - 10. The location is unchanged even though the element saw a
                // move.
                Assert.Equal(new Rectangle(at, new Size(start.Width - 20, start.Height - 10)), element.Bounds);
                Assert.True(corner.Visible);
            });
        }

        [Fact]
        public void CopyAndPasteMakeASecondElementLikeTheFirst()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Star");
                UserControl2 star = Elements(Face).Single();
                // A colour and size unlike the defaults show that paste copies them and does not
                // just make a new star.
                star.Color = Color.Red;
                star.Size = new Size(90, 70);
                Select(star);
                Face.Copy.PerformClick();
                Face.Paste.PerformClick();
                UserControl2[] elements = Elements(Face);
                Assert.Equal(2, elements.Length);
                UserControl2 copy = elements.Single(e => e != star);
                Assert.Equal("UserControl_star", copy.Name);
                // ARGB values are compared because a named colour and an unnamed one with the same
                // value are not Equal.
                Assert.Equal(Color.Red.ToArgb(), copy.Color.ToArgb());
                Assert.Equal(star.Size, copy.Size);
            });
        }

        [Fact]
        public void CutTakesTheElementAwayUntilItIsPasted()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Ellipse");
                Select(Elements(Face).Single());
                Face.Cut.PerformClick();
                Assert.Empty(Elements(Face));
                Face.Paste.PerformClick();
                Assert.Single(Elements(Face));
            });
        }

        [Fact]
        public void DeleteRemovesTheSelectedElement()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Pie");
                Main.toolshape("Diamond");
                // The two shapes carry different names, "Pieshape" and "Diamond", and that is what
                // tells them apart here.
                UserControl2 pie = Elements(Face).Single(e => e.Name == "Pieshape");
                Select(pie);
                Face.Delete.PerformClick();
                Assert.Equal(new[] { "Diamond" }, Elements(Face).Select(e => e.Name));
            });
        }

        [Fact]
        public void ALockedElementIsNotCutAndTheUserIsAskedToUnlockIt()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                UserControl2 element = Elements(Face).Single();
                Select(element);
                Face.lck.PerformClick();
                Assert.False(element.enable);
                bool asked = false;
                // The fill callback runs only when the message is shown, so asked proves that the
                // cut was refused with a prompt.
                Answer("OK", fill: f => asked = true);
                Face.Cut.PerformClick();
                Assert.True(asked);
                Assert.Same(element, Elements(Face).Single());
                Face.unlck.PerformClick();
                Assert.True(element.enable);
            });
        }

        [Fact]
        public void ANewBarcodeElementShowsItsSampleBars()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Barcode");
                UserControl2 element = Elements(Face).Single();
                Assert.Equal("barcode", element.Name);
                // One row is sampled at a third of the height. Dark pixels between a fifth and
                // four fifths of the width mean bars with gaps, neither blank nor solid; a width
                // of 200 allows 40 to 160.
                Bitmap bars = new Bitmap(element.img);
                int dark = 0;
                for (int x = 0; x < bars.Width; x++)
                    if (bars.GetPixel(x, bars.Height / 3).GetBrightness() < 0.5f) dark++;
                Assert.InRange(dark, bars.Width / 5, bars.Width * 4 / 5);
            });
        }

        [Fact]
        public void ASignatureDrawnOnThePadIsThePictureInsertSignaturePlaces()
        {
            Run(() =>
            {
                NewCard();
                // Three pixels in from the edge keeps the last point inside the pad.
                int right = Main.pictureBox23.ClientSize.Width - 3;
                Mouse(Main.pictureBox23, "Down", 10, 40);
                Mouse(Main.pictureBox23, "Move", 100, 10);
                Mouse(Main.pictureBox23, "Move", 200, 70);
                Mouse(Main.pictureBox23, "Move", right, 70);
                Mouse(Main.pictureBox23, "Up", right, 70);
                Main.toolshape("Signature");
                Image placed = Elements(Face).Single().img;
                Bitmap picture = new Bitmap(placed);
                // (55,25) is the midpoint of the first stroke, (10,40) to (100,10), and (150,40)
                // is the midpoint of the second, (100,10) to (200,70).
                Assert.True(picture.GetPixel(55, 25).A > 0);
                Assert.True(picture.GetPixel(150, 40).A > 0);
                Assert.True(picture.GetPixel(right - 1, 70).A > 0);
                // (150,10) lies off every stroke, so it stays fully transparent.
                Assert.Equal(0, picture.GetPixel(150, 10).A);
                // This stroke crosses (150,10) after placing. The placed picture still shows
                // nothing there, so it does not follow later drawing on the pad.
                Mouse(Main.pictureBox23, "Down", 140, 10);
                Mouse(Main.pictureBox23, "Move", 160, 10);
                Mouse(Main.pictureBox23, "Up", 160, 10);
                Assert.Equal(0, new Bitmap(placed).GetPixel(150, 10).A);
            });
        }

        [Fact]
        public void SendToBackAndBringToFrontReorderTheSelectedElement()
        {
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                Main.toolshape("Star");
                UserControl2 star = Elements(Face).Single(e => e.Name == "UserControl_star");
                Select(star);
                Click(Main, "sndback");
                // Elements lists the front-most element first, so sending to back makes the star
                // last.
                Assert.Same(star, Elements(Face).Last());
                Click(Main, "brngfrnt");
                Assert.Same(star, Elements(Face).First());
            });
        }

        [Fact]
        public void TheToolbarDeletesTheSelectedElementOfTheShownFace()
        {
            Run(() =>
            {
                NewCard();
                // After this button the shown face is Child4.child4, which is why the deletion is
                // checked there.
                Click(Main, "toolStripButton67");
                Main.toolshape("Arc");
                Select(Elements(Face).Single());
                Click(Main, "deletecon");
                Assert.Empty(Elements(Child4.child4));
                // With nothing selected, cut is disabled again.
                Assert.False(Main.cutcon.Enabled);
            });
        }
    }
}
