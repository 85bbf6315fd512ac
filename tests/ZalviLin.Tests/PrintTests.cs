namespace ZalviLin.Tests
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using ZalviLin.Controls;
    using ZalviLin.Printing;
    using Xunit;
    using static Ui;

    public class PrintTests
    {
        /// <summary>Print opens the print window; its pages are rendered as the preview renders them.</summary>
        static PreviewPageInfo[] PreviewPages()
        {
            PreviewPageInfo[] pages = null;
            Answer(null, fill: f =>
            {
                PrintDocument document = Field<PrintDocument>(f, "printDocument");
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                pages = preview.GetPreviewPageInfo();
            });
            Click(Main, "printToolStripMenuItem1");
            return pages;
        }

        static Bitmap Picture(PreviewPageInfo page)
        {
            Bitmap picture = new Bitmap(page.PhysicalSize.Width / 2, page.PhysicalSize.Height / 2);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.White);
                g.DrawImage(page.Image, 0, 0, picture.Width, picture.Height);
            }
            return picture;
        }

        /// <summary>How many pixels of a printed page are not white.</summary>
        static int Inked(PreviewPageInfo page)
        {
            Bitmap picture = Picture(page);
            int inked = 0;
            for (int x = 0; x < picture.Width; x++)
                for (int y = 0; y < picture.Height; y++)
                    if (picture.GetPixel(x, y).GetBrightness() < 0.9f) inked++;
            return inked;
        }

        /// <summary>How many pixels two printed pages differ in.</summary>
        static int Differences(PreviewPageInfo one, PreviewPageInfo other)
        {
            Bitmap a = Picture(one), b = Picture(other);
            int differences = 0;
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) differences++;
            return differences;
        }

        /// <summary>
        /// A data set of these rows is written; a new card gets a text that takes it as its source
        /// (and the auto-size flag) through the text dialog.
        /// </summary>
        static UserControl2 DataSetText(string file, string[] rows, bool autosize = false)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "dataset"));
            File.WriteAllLines(Path.Combine(Application.StartupPath, "dataset", file), rows);
            NewCard(120, 100, "radioButton1");
            Main.toolshape("Text");
            UserControl2 text = Elements(Face).Single();
            Answer("OK", fill: f =>
            {
                Field<ComboBox>(f, "comboBox1").SelectedItem = "DataSet";
                Field<ComboBox>(f, "comboBox2").SelectedItem = file;
                Field<CheckBox>(f, "checkBox3").Checked = autosize;
            });
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(text, new object[] { EventArgs.Empty });
            return text;
        }

        [Fact]
        public void PrintLaysTheCardOutOnAPage()
        {
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                Main.toolshape("Rectangle");
                PreviewPageInfo page = PreviewPages().Single();
                Assert.Equal(1, PrintEngine.Count);
                Assert.True(Inked(page) > 250);
                Assert.True(PrintEngine.DocumentsPerPage >= 2);
            });
        }

        [Fact]
        public void PrintSendsTheCardToThePrinter()
        {
            string file = Path.Combine(Path.GetTempPath(), "card.ps");
            File.Delete(file);
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                Main.toolshape("Rectangle");
                // A preview first leaves its own print controller on the document.
                PreviewPages();
            });
            Run(() =>
            {
                Answer(null, fill: f =>
                {
                    // Mono writes the job to this file before it hands it to CUPS.
                    PrinterSettings printer = Field<PrintDocument>(f, "printDocument").PrinterSettings;
                    printer.PrintToFile = true;
                    printer.PrintFileName = file;
                    Click(f, "button3");
                    // Printing to a file has the preview ask for a file name: later tests preview.
                    printer.PrintToFile = false;
                });
                Click(Main, "printToolStripMenuItem1");
            });
            string[] printed = File.ReadAllLines(file);
            Assert.Contains("%%Pages: 1", printed);
            // What is drawn spans the card, 100 by 120 mm or 283 by 340 points.
            int[] box = printed.First(l => l.StartsWith("%%BoundingBox:")).Split(' ').Skip(1).Select(int.Parse).ToArray();
            Assert.InRange(box[2] - box[0], 280, 290);
            Assert.InRange(box[3] - box[1], 336, 346);
        }

        [Fact]
        public void ATypedRowGapCountsInTheNextPreview()
        {
            Run(() =>
            {
                NewCard(120, 100, "radioButton1");
                int perPage = 0, perPageWithoutGap = 0;
                Answer(null, fill: f =>
                {
                    TextBox gap = Field<NumericUpDown>(f, "nRowsSep").Controls.OfType<TextBox>().Single();
                    gap.SelectAll();
                    Type(gap, "60");
                    Answer(null, fill: preview => perPage = PrintEngine.DocumentsPerPage);
                    Click(f, "button2");
                    // One keystroke after a preview counts as well.
                    gap.SelectAll();
                    Type(gap, "0");
                    Answer(null, fill: preview => perPageWithoutGap = PrintEngine.DocumentsPerPage);
                    Click(f, "button2");
                });
                Click(Main, "printToolStripMenuItem1");
                Assert.Equal(1, perPage);
                Assert.Equal(2, perPageWithoutGap);
            });
        }

        [Fact]
        public void ADataSetPrintsOneCardPerRowOnAsManyPagesAsItTakes()
        {
            Run(() =>
            {
                UserControl2 text = DataSetText("names.txt", new[] { "Alice", "Bob", "Carol", "Dave", "Eve" });
                Assert.Equal("Alice", text.Text1);
                PreviewPageInfo[] pages = PreviewPages();
                Assert.Equal(5, PrintEngine.Count);
                Assert.Equal(2, PrintEngine.DocumentsPerPage);
                Assert.Equal(3, pages.Length);
                // Each page shows its own rows' names, so no two pages print alike.
                Assert.True(Differences(pages[0], pages[1]) > 50);
                Assert.True(Inked(pages[2]) < Inked(pages[1]));
                Assert.Equal("Alice", text.Text1);
            });
        }

        [Fact]
        public void WithAutoSizeEachDataSetRowPrintsWhole()
        {
            Run(() =>
            {
                // The label is sized to the first row; auto-size grows it to the longest, so the long
                // second row prints whole and its page differs from the page of short rows.
                DataSetText("lengths.txt", new[] { "Al", "Al Al Al Al Al Al Al Al Al", "Al", "Al" }, true);
                PreviewPageInfo[] pages = PreviewPages();
                Assert.True(Differences(pages[0], pages[1]) > 150);
            });
        }

        [Fact]
        public void AnOpenedDataSetBarcodePrintsOneRowOnEachCard()
        {
            string design = Path.Combine(Path.GetTempPath(), "zalvilin-" + Guid.NewGuid().ToString("N") + ".bdd");
            Run(() =>
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "dataset"));
                File.WriteAllLines(Path.Combine(Application.StartupPath, "dataset", "codes.txt"), new[] { "4006381333931", "5901234123457", "9780201379624" });
                NewCard(120, 100, "radioButton1");
                Main.toolshape("Barcode");
                UserControl2 barcode = Elements(Face).Single();
                Answer("OK", fill: f =>
                {
                    Field<ComboBox>(f, "comboBox1").SelectedItem = "EAN-13";
                    Field<ComboBox>(f, "comboBox5").SelectedItem = "DataSet";
                    Field<ComboBox>(f, "comboBox6").SelectedItem = "codes.txt";
                });
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(barcode, new object[] { EventArgs.Empty });
                SaveAndOpen(design);
                PreviewPageInfo[] pages = PreviewPages();
                Assert.Equal(3, PrintEngine.Count);
                // The print size is not saved: the opened barcode prints at the size Insert > Barcode gives.
                Assert.True(Differences(pages[0], pages[1]) > 50);
            });
        }
    }
}
