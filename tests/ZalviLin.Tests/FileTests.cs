namespace ZalviLin.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using ZalviLin.Controls;
    using Xunit;
    using static Ui;

    public class FileTests
    {
        /// <summary>
        /// A new GUID in each name keeps tests and leftover files from sharing a path.
        /// </summary>
        static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "zalvilin-" + Guid.NewGuid().ToString("N") + extension);

        [Fact]
        public void ASavedDesignOpensWithItsElementsOnTheirFaces()
        {
            string file = TempFile(".bdd");
            Run(() =>
            {
                NewCard(150, 110);
                Main.toolshape("Rectangle");
                UserControl2 rectangle = Elements(Face).Single();
                rectangle.Location = new Point(31, 42);
                rectangle.Color = Color.SeaGreen;
                Click(Main, "toolStripButton67");
                Main.toolshape("Star");
                Main.toolshape("Text");
                Main.toolshape("Barcode");
                SaveAndOpen(file, () =>
                {
                    // Inside the callback the file exists and the front face is empty. Everything
                    // checked afterwards must therefore come from the file.
                    Assert.True(File.Exists(file));
                    Assert.Empty(Elements(Child1.child));
                });
                UserControl2 opened = Elements(Child1.child).Single();
                Assert.Equal(rectangle.Name, opened.Name);
                Assert.Equal(new Point(31, 42), opened.Location);
                Assert.Equal(Color.SeaGreen.ToArgb(), opened.Color.ToArgb());
                // Names are sorted because only membership is checked here, not stacking order.
                Assert.Equal(new[] { "barcode", "TextLabel", "UserControl_star" }, Elements(Child4.child4).Select(e => e.Name).OrderBy(n => n));
                // The barcode on the Back face comes back with its picture, so it is drawn.
                Assert.NotNull(Elements(Child4.child4).Single(e => e.Name == "barcode").img);
                // The card was made as NewCard(150, 110) and comes back with wd 110 and ht 150.
                Assert.Equal(110, Child1.child.wd);
                Assert.Equal(150, Child1.child.ht);
                // Deleted and undone, the opened barcode keeps its picture too.
                Click(Main, "toolStripButton67");
                Select(Elements(Face).Single(e => e.Name == "barcode"));
                Click(Main, "deletecon");
                Click(Main, "undo");
                Assert.NotNull(Elements(Child4.child4).Single(e => e.Name == "barcode").img);
                // Saved as a file that another program holds open, the design is told as not saved.
                string locked = TempFile(".bdd"), told = null;
                // FileShare.None keeps the file open exclusively, so the save cannot write it.
                using (new FileStream(locked, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // Answers are queued in the order the dialogs appear: the save dialog, an OK,
                    // then the error message, whose text is captured.
                    Answer("Save", locked);
                    Answer("OK");
                    Answer("OK", fill: f => told = Field<string>(f, "msgbox_text"));
                    Click(Main, "saveDesignlogAsToolStripMenuItem1");
                }
                Assert.StartsWith("Error in SerializeData.", told);
            });
        }

        [Fact]
        public void TheGridIsDrawnAndComesBackWithTheDesignThatSavedIt()
        {
            string file = TempFile(".bdd");
            Run(() =>
            {
                NewCard();
                // A grid dot (every 8 pixels) differs from the point between dots.
                Func<bool> dotted = () =>
                {
                    Bitmap face = Render(Face);
                    // Both coordinates are multiples of 8, so they fall on a dot; a width of 300
                    // gives 300 / 32 * 8 = 72. The point 4 further on each axis lies between dots.
                    int x = Face.Width / 32 * 8, y = Face.Height / 16 * 8;
                    return face.GetPixel(x, y).ToArgb() != face.GetPixel(x + 4, y + 4).ToArgb();
                };
                Assert.False(dotted());
                Field<ToolStripMenuItem>(Main, "gridToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Dotted Grid").PerformClick();
                Assert.True(dotted());
                // Between saving and opening the grid is off, so after opening it must come from
                // the file.
                SaveAndOpen(file, () => Assert.False(dotted()));
                Assert.True(dotted());
            });
        }

        [Fact]
        public void AFileThatIsNotADesignIsRefusedAndNothingIsShown()
        {
            string file = TempFile(".bdd"), foreign = TempFile(".bdd");
            // This file is plain text. The second file is a real design, but its element holds a
            // StringBuilder.
            File.WriteAllText(file, "not a design");
            Run(() =>
            {
                // A design file whose element holds an object of a type that no design holds.
                NewCard();
                Main.toolshape("Ellipse");
                Elements(Face).Single().pencilshape = new StringBuilder("not a design type");
                Answer("Save", foreign);
                Answer("OK");
                Click(Main, "saveDesignLogAsToolStripMenuItem");
                foreach (string refused in new[] { file, foreign })
                {
                    NewCard();
                    Main.toolshape("Ellipse");
                    // With Dirty cleared, the only queued answers are the open dialog and the
                    // error message.
                    Main.Dirty = false;
                    bool told = false;
                    Answer("Open", refused);
                    Answer("OK", fill: f => told = true);
                    Click(Main, "openToolStripMenuItem");
                    Assert.True(told);
                    // A refused file leaves no Child1 shown and PDF export disabled.
                    Assert.Empty(Main.panel1.Controls.OfType<Child1>());
                    Assert.False(Field<System.Windows.Forms.ToolStripMenuItem>(Main, "saveAsPdfToolStripMenuItem").Enabled);
                }
            });
        }

        [Fact]
        public void PdfExportOfAnOpenedDesignWritesItsFacesAtItsSize()
        {
            string design = TempFile(".bdd"), file = TempFile(".pdf");
            Run(() =>
            {
                NewCard(150, 110);
                // On the Back face only: the opened card's faces follow its fold, not the front's elements.
                Click(Main, "toolStripButton67");
                Main.toolshape("Rectangle");
                SaveAndOpen(design);
                Answer("Save", file);
                Answer("OK");
                Click(Main, "saveAsPdfToolStripMenuItem");
            });
            // ASCII decoding is enough to find the PDF keywords among the binary data.
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(file));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("/Count 4", pdf);
            Assert.Contains("/Width 415", pdf);
            Assert.Contains("/Height 566", pdf);
        }

        [Fact]
        public void ImageExportWritesTheCardAtItsSize()
        {
            string file = TempFile(".png"), jpeg = TempFile(".jpg");
            Run(() =>
            {
                NewCard();
                Main.toolshape("Rectangle");
                Answer("Save", file);
                Answer("OK");
                Click(Main, "saveAsImageToolStripMenuItem");
                // A .jpg name keeps its extension and gets JPEG data.
                Answer("Save", jpeg);
                Answer("OK");
                Click(Main, "saveAsImageToolStripMenuItem");
            });
            using (Image image = Image.FromFile(file))
            {
                // Ranges allow a few pixels of rounding in the exported size.
                Assert.InRange(image.Width, 370, 390);
                Assert.InRange(image.Height, 445, 465);
            }
            // Every JPEG file starts with the bytes FF D8 FF.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF }, File.ReadAllBytes(jpeg).Take(3));
        }
    }
}
